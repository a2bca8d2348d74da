/*
 * Converts between the service's "yyyy-MM-dd HH:mm:ss UTC" timestamp text and local nullable
 * DateTime values for derived model types.
 */
using System;
using System.Runtime.Serialization;
using System.Globalization;

namespace MivaRa.Client.Model
{
    [DataContract] 
    public abstract class AbstractMivaRaObject
    {
        protected DateTime? ToDateTime(string value)
		{
			if (string.IsNullOrEmpty(value)) return null;
			if (value.EndsWith(" UTC")) value = value.Substring(0, value.Length - 4);

			// ParseExact yields an Unspecified kind, which ToLocalTime treats as UTC; any other
			// layout throws FormatException.
			return DateTime.ParseExact
			(
				value,
				"yyyy-MM-dd HH:mm:ss", 
				CultureInfo.InvariantCulture
			).ToLocalTime();
		}
        
		protected string FromDateTime(DateTime? value)
		{
			// A null value maps back to null, matching ToDateTime's handling of empty text.
			if (!value.HasValue) return null;
			    
			DateTime utcDate = value.Value;
			utcDate = utcDate.ToUniversalTime();
			return utcDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " UTC";
		}
    }
}
