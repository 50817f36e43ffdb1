using System;

namespace Security.Tests
{
    /// <summary>Runs a job in a new application domain of the test's process, as a new process of the program would run
    /// it: its statics (the engine game and its systems, the editor, the entity ids) begin afresh, apart from the game
    /// the other tests share, while the process's environment (the saves folder) stays.</summary>
    static class NewDomain
    {
        /// <summary>Runs job (a static method) in a new domain, where AppDomain.CurrentDomain.GetData("data") gives it
        /// data (serializable); the domain is unloaded once the job ends, and a failure of the job fails the caller.</summary>
        internal static void Run(CrossAppDomainDelegate job, object data = null)
        {
            var domain = AppDomain.CreateDomain("job", null, AppDomain.CurrentDomain.SetupInformation);
            domain.SetData("job", job);
            domain.SetData("data", data);
            try
            {
                domain.DoCallBack(RunTheJob);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>The job's failure crosses back as its text (an assertion's exception does not cross).</summary>
        static void RunTheJob()
        {
            try
            {
                ((CrossAppDomainDelegate)AppDomain.CurrentDomain.GetData("job"))();
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
    }
}
