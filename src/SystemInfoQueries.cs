/*
 * Reads system values through WMI and returns each as a string, an int or a nullable double. Class
 * names, queries, property names and fallback texts all come from StringTable.Lookup by integer
 * key. The methods share no state: each builds its own ManagementClass or ManagementObjectSearcher
 * and enumerates the instances. They differ in which instance wins. Some stop at the first, some
 * take the first that reads without error, some keep the last, and others join or sum across all
 * of them. The searcher-based getters swallow per-instance exceptions and fall back to a looked-up
 * text, while the others let exceptions escape.
 */
using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;

public static class SystemInfoQueries
{
    /// <summary>
    /// Reads the property of the first instance only, then breaks. With no instances it returns an
    /// empty string, and a null Value throws NullReferenceException out of the method.
    /// </summary>
    public static string GetFirstSerialValue()
    {
        ManagementClass mbs = new ManagementClass(StringTable.Lookup(-474382095));
        ManagementObjectCollection mbsList = mbs.GetInstances();
        string mbSN = string.Empty;
        foreach (ManagementObject mo in mbsList)
        {
            mbSN = mo.Properties[StringTable.Lookup(-474382101)].Value.ToString();
            break;
        }
        return mbSN;
    }

    /// <summary>
    /// Appends the property of every instance with no separator. Convert.ToString turns a null
    /// value into an empty string, so two instances reading "A" and null give "A".
    /// </summary>
    public static string ConcatenateInstanceValues()
    {
        ManagementClass mbs = new ManagementClass(StringTable.Lookup(-474382183));
        ManagementObjectCollection mbsList = mbs.GetInstances();
        string gpuid = string.Empty;
        foreach (ManagementObject mo in mbsList)
        {
            gpuid += Convert.ToString(mo[StringTable.Lookup(-474382159)]);
        }
        return gpuid;
    }

    /// <summary>
    /// Keeps the second property of the first instance whose boolean flag is true. Later instances
    /// are still visited, but only so they get disposed. The cast to bool throws if the flag is
    /// null.
    /// </summary>
    public static string GetFirstEnabledValue()
    {
        ManagementClass mc = new ManagementClass(StringTable.Lookup(-474382162));
        ManagementObjectCollection moc = mc.GetInstances();
        string MACAddress = String.Empty;
        foreach (ManagementObject mo in moc)
        {
            // The empty string also means "not found yet", so a match whose value is itself empty
            // lets a later match overwrite it.
            if (MACAddress == String.Empty)
            {
                if ((bool)mo[StringTable.Lookup(-474382218)] == true) MACAddress = mo[StringTable.Lookup(-474382234)].ToString();
            }
            mo.Dispose();
        }
        // Strips every occurrence of a looked-up substring from the result, whether or not a match
        // was found.
        MACAddress = MACAddress.Replace(StringTable.Lookup(-474368637), String.Empty);
        return MACAddress;
    }

    /// <summary>
    /// Returns the property of the first instance whose value reads without exception. A null value
    /// makes ToString throw, the empty catch skips that instance, and the next one is tried. If no
    /// instance is usable, a looked-up fallback is returned.
    /// </summary>
    public static string QueryFirstPropertyA()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474382332)
        );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string fullname = mo.GetPropertyValue(StringTable.Lookup(-474382296)).ToString();
                return fullname;
            }
            catch { }
        }
        return StringTable.Lookup(-474381857);
    }

    /// <summary>
    /// Same query as QueryFirstPropertyA, but it reads a different property and has its own
    /// fallback.
    /// </summary>
    public static string QueryFirstPropertyB()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474382332)
        );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string fullname = mo.GetPropertyValue(StringTable.Lookup(-474381830)).ToString();
                return fullname;
            }
            catch { }
        }
        return StringTable.Lookup(-474381852);
    }

    /// <summary>
    /// Same try-each-instance pattern, with a different query and fallback.
    /// </summary>
    public static string QueryFirstPropertyC()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474381921)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string diskID = mo.GetPropertyValue(StringTable.Lookup(-474381920)).ToString();
                return diskID;
            }
            catch { }
        }
        return StringTable.Lookup(-474381908);
    }

    /// <summary>
    /// QueryFirstPropertyD, E, F and H run one shared query and differ only in the property they
    /// read and their fallback.
    /// </summary>
    public static string QueryFirstPropertyD()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474381965)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string processorId = mo.GetPropertyValue(StringTable.Lookup(-474382296)).ToString();
                return processorId;
            }
            catch { }
        }
        return StringTable.Lookup(-474382062);
    }

    public static string QueryFirstPropertyE()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474381965)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string processorId = mo.GetPropertyValue(StringTable.Lookup(-474382072)).ToString();
                return processorId;
            }
            catch { }
        }
        return StringTable.Lookup(-474382017);
    }

    public static string QueryFirstPropertyF()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474381965)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string processorId = mo.GetPropertyValue(StringTable.Lookup(-474374435)).ToString();
                return processorId;
            }
            catch { }
        }
        return StringTable.Lookup(-474374449);
    }

    /// <summary>
    /// Same pattern with its own query. Its property key is the one GetNormalizedDeviceList and
    /// GetLastPropertyValue read.
    /// </summary>
    public static string QueryFirstPropertyG()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474374421)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string processorId = mo.GetPropertyValue(StringTable.Lookup(-474384275)).ToString();
                return processorId;
            }
            catch { }
        }
        return StringTable.Lookup(-474374515);
    }

    /// <summary>
    /// Sums the property of every returned instance as a long, divides by 1024 twice and appends a
    /// looked-up suffix. Convert.ToInt64 treats null as 0. The division truncates, so a sum of
    /// 3,222,274,047 gives 3072, not 3073. With no instances the result is "0" plus the suffix.
    /// </summary>
    public static string GetTotalMemoryMegabytes()
    {
        ManagementScope oMs = new ManagementScope();
        ObjectQuery oQuery = new ObjectQuery(StringTable.Lookup(-474374574));
        ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
        ManagementObjectCollection oReturnCollection = oSearcher.Get();
        long capacity = 0;
        long totalcapacity = 0;
        foreach (ManagementObject oReturn in oReturnCollection)
        {
            capacity = Convert.ToInt64(oReturn[StringTable.Lookup(-474374558)]);
            totalcapacity += capacity;
        }
        totalcapacity = totalcapacity / 1024 / 1024;
        return totalcapacity.ToString() + StringTable.Lookup(-474374547);
    }

    /// <summary>
    /// Every instance overwrites the value, so the last one wins, and with none the result is "0".
    /// Convert.ToInt32 throws OverflowException for values above Int32.MaxValue.
    /// </summary>
    public static string GetFirstIntegerValue()
    {
        Int32 memory = 0;
        ManagementScope oMs = new ManagementScope();
        ObjectQuery oQuery = new ObjectQuery(StringTable.Lookup(-474374630));
        ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
        ManagementObjectCollection oReturnCollection = oSearcher.Get();
        foreach (ManagementObject oReturn in oReturnCollection)
        {
            memory = Convert.ToInt32(oReturn[StringTable.Lookup(-474374192)]);
        }
        return memory.ToString();
    }

    /// <summary>
    /// Reads the property only while nothing is stored yet, and the loop runs to the end without
    /// breaking. A null Value before the first hit throws.
    /// </summary>
    public static string GetFirstClassValue()
    {
        string prID = string.Empty;
        ManagementClass mbs = new ManagementClass(StringTable.Lookup(-474374204));
        foreach (ManagementObject mo in mbs.GetInstances())
        {
            if (prID == string.Empty)
            {
                prID = mo.Properties[StringTable.Lookup(-474382296)].Value.ToString();
            }
        }
        return prID;
    }

    /// <summary>
    /// Parses the property through its string form. A reading of 0 counts as not found, so the next
    /// instance is tried, and 0 is returned if no instance reads nonzero.
    /// </summary>
    public static int GetFirstIntValue()
    {
        int prID = 0;
        ManagementClass mbs = new ManagementClass(StringTable.Lookup(-474374204));
        foreach (ManagementObject mo in mbs.GetInstances())
        {
            if (prID == 0)
            {
                prID = Convert.ToInt32(mo.Properties[StringTable.Lookup(-474374146)].Value.ToString());
            }
        }
        return prID;
    }

    /// <summary>
    /// Same as GetFirstEnabledValue, except for the property read from the matching instance. The
    /// same substring is stripped afterwards.
    /// </summary>
    public static string GetFirstEnabledName()
    {
        ManagementClass mc = new ManagementClass(StringTable.Lookup(-474382162));
        ManagementObjectCollection moc = mc.GetInstances();
        string MACAddress = String.Empty;
        foreach (ManagementObject mo in moc)
        {
            if (MACAddress == String.Empty)
            {
                if ((bool)mo[StringTable.Lookup(-474382218)] == true) MACAddress = mo[StringTable.Lookup(-474374250)].ToString();
            }
            mo.Dispose();
        }
        MACAddress = MACAddress.Replace(StringTable.Lookup(-474368637), String.Empty);
        return MACAddress;
    }

    /// <summary>
    /// Reads the property GetFirstIntValue reads, from the first instance only, and scales it by
    /// 0.001, so 3600 becomes about 3.6. Returns null only when there are no instances.
    /// </summary>
    public static double? GetClockSpeedGhz()
    {
        double? freq = null;
        var mc = new ManagementClass(StringTable.Lookup(-474374204));
        using (mc)
        {
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // Unboxing throws InvalidCastException unless the boxed value is exactly a UInt32.
                freq = (0.001 * (UInt32)mo.Properties[StringTable.Lookup(-474374146)].Value);

                break;
            }
        }

        return freq;
    }

    /// <summary>
    /// Same query and fallback key as QueryFirstPropertyD, but it reads a different property.
    /// </summary>
    public static string QueryFirstPropertyH()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474382313), StringTable.Lookup(-474381965)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                string processorId = mo.GetPropertyValue(StringTable.Lookup(-474374263)).ToString();
                return processorId;
            }
            catch { }
        }
        return StringTable.Lookup(-474382062);
    }

    /// <summary>
    /// Joins three properties of the first usable instance with a looked-up separator and trims
    /// only the first. A null first property throws and moves on to the next instance. Null second
    /// or third properties join as empty text.
    /// </summary>
    public static string GetCombinedDeviceInfo()
    {
        ManagementObjectSearcher mos = new ManagementObjectSearcher(
            StringTable.Lookup(-474374237)
            );
        foreach (ManagementObject mo in mos.Get())
        {
            try
            {
                return ((string)mo[StringTable.Lookup(-474374435)]).Trim()
                    + StringTable.Lookup(-474403722) + (string)mo[StringTable.Lookup(-474374327)]
                    + StringTable.Lookup(-474403722) + (string)mo[StringTable.Lookup(-474374277)];
            }
            catch
            {
            }
        }
        return StringTable.Lookup(-474382062);
    }

    /// <summary>
    /// Same class as GetFirstSerialValue, but it walks every instance and returns only the last
    /// one's composed string. Each pair of Replace calls maps two looked-up substrings onto one
    /// replacement, left to right, so later patterns see earlier output. A null first property
    /// throws at the Replace chain.
    /// </summary>
    public static string GetNormalizedDeviceList()
    {
        ManagementClass mbs = new ManagementClass(StringTable.Lookup(-474382095));
        ManagementObjectCollection mbsList = mbs.GetInstances();
        string mbSN = string.Empty;
        foreach (ManagementObject mo in mbsList)
        {
            string Manufacturer = (string)mo[StringTable.Lookup(-474384275)];
            Manufacturer = Manufacturer.Replace(StringTable.Lookup(-474374292), StringTable.Lookup(-474374373))
                .Replace(StringTable.Lookup(-474374400), StringTable.Lookup(-474374373))
                .Replace(StringTable.Lookup(-474374385), StringTable.Lookup(-474374347))
                .Replace(StringTable.Lookup(-474374339), StringTable.Lookup(-474374347))
                .Replace(StringTable.Lookup(-474374357), StringTable.Lookup(-474374959))
                .Replace(StringTable.Lookup(-474374951), StringTable.Lookup(-474374959))
                .Replace(StringTable.Lookup(-474369443), StringTable.Lookup(-474387228))
                .Replace(StringTable.Lookup(-474374969), StringTable.Lookup(-474387228));
            mbSN = Manufacturer + StringTable.Lookup(-474403722) + (string)mo[StringTable.Lookup(-474374435)] + StringTable.Lookup(-474403722) + (string)mo[StringTable.Lookup(-474374964)];
        }
        return mbSN;
    }

    /// <summary>
    /// Returns the property of the last instance, or an empty string with none. A null value comes
    /// back as null, because the cast does not throw.
    /// </summary>
    public static string GetLastPropertyValue()
    {
        ManagementClass mbs = new ManagementClass(StringTable.Lookup(-474374940));
        ManagementObjectCollection mbsList = mbs.GetInstances();
        string mbSN = string.Empty;
        foreach (ManagementObject mo in mbsList)
        {
            mbSN = (string)mo[StringTable.Lookup(-474384275)];
        }
        return mbSN;
    }
}
