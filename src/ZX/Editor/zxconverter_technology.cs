/*
 * Lets a property grid edit an int technology ID by choosing from a list. The list holds a leading
 * null entry and then the available Technology commands sorted by title. IDs are shown as command
 * titles, and an int or a title is converted back to an ID. Standard values are exclusive, so free
 * text that matches no title converts to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ZX.Commands;

namespace ZX.Editor
{
	public sealed class ZXConverter_Technology : ReferenceConverter
	{
		//============================================================
		//CONSTRUCTORS
		//============================================================
		public ZXConverter_Technology() : base(typeof(int)) {}

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;
		
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;
				
		private IEnumerable<ZXCommand> Technologies {
			get {						
				// The query leaves out TechUnavailable itself, technologies with no title, and
				// those whose default params name TechUnavailable as their requisite. It is not
				// materialized, so it runs again on every access.
				return (from tech in GameMain.GetInstance().Commands.OfType<Technology>()
					where !(tech is TechUnavailable) && tech.GetTitle(null) != null && tech.GetDefaultParams()?.CommandRequisite != typeof(TechUnavailable)
					orderby tech.GetTitle(null) select tech);
			}
		}
		
		//============================================================
		//TypeConverter overrides
		//============================================================
		
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{			
			List<int?> values = Technologies.Select(tech => (int?)tech.ID).ToList();
			// The null entry at the start lets the user clear the property.
			values.Insert(0, null);
			return new StandardValuesCollection(values);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return true;
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (value != null && destinationType == typeof(string))
			{				
				// A removed command makes FindCommandById's result null; that case falls
				// through to the base conversion.
				var command = GameMain.GetInstance().FindCommandById((int)value);
				if (command != null)
					return command.GetTitle(null);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
		
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => true;

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{			
			// An int is accepted only if a command with that ID exists; otherwise the result is
			// null.
			if (value != null && value.GetType() == typeof(int)) {
				var post = GameMain.GetInstance().FindCommandById((int)value);
				return post?.ID;
			}
			
			if (value != null && value.GetType() == typeof(string)) {	
				// The match is an exact, case-sensitive title comparison, and among equal titles
				// the first in sorted order is used. No match gives null.
				var match = Technologies.FirstOrDefault(tech => tech.GetTitle(null) == ((string)value));
				return match?.ID;
			}
			return base.ConvertFrom(context, culture, value);
		}
	}
}
