/*
 * Serializes any value to indented JSON text with Json.NET and passes any serialization exception
 * on to the caller unchanged.
 */
using System;
using Newtonsoft.Json;

namespace TalteNor.Helpers
{
    public class DataExportHelper
    {
        public static string ExportData<T>(T data)
        {
            try
            {
                var resultsJson = JsonConvert.SerializeObject(data, Formatting.Indented);
                return resultsJson;
            }
            catch(Exception)
            {
                throw;
            }

        }
    }
}
