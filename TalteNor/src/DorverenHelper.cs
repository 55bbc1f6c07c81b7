/*
 * Parses semicolon-separated "key:value" strings into a ParsedOffer. It also sends debug text,
 * optionally stamped with the local time, over the debug messaging channel and falls back to the
 * console.
 */
using System;

namespace TalteNor
{
    public class ParsedOffer
    {
        public int Id { get; set; }
        public string InstanceId { get; set; }
    }

    public static class MessageParser
    {
        public static ParsedOffer Parse(string message)
        {
            var ret = new ParsedOffer();
            // For example, "Id:42;InstanceId:abc" gives Id 42 and InstanceId "abc". A part that
            // does not split into exactly two pieces, such as "InstanceId:a:b", is skipped.
            // Unknown keys are ignored, and for a repeated key the last one wins.
            foreach (string part in message.Split(';'))
            {
                string[] keyValue = part.Split(':');
                if (keyValue.Length == 2)
                {
                    switch (keyValue[0])
                    {
                        case "Id":
                            // int.Parse throws on a non-numeric value, and the exception leaves
                            // Parse.
                            ret.Id = int.Parse(keyValue[1]);
                            break;
                        case "InstanceId":
                            ret.InstanceId = keyValue[1];
                            break;
                    }
                }
            }

            return ret;
        }
    }

    public static class DorverenHelper
    {
        public static void DorverenDebug(Exception ex, bool includeTime = true)
        {
            if (ex != null)
                DorverenDebug($@"{ex.Message}{Environment.NewLine}{ex.StackTrace}", includeTime);

        }

        public static void DorverenDebug(string message, bool includeTime = true)
        {
            try
            {
                if (includeTime)
                    message = $"{message} @ {DateTime.Now.ToString("dd/MMM/yyyy hh:mm:ss")}";

                Messaging.DebugMessage.Send(message);
            }
            catch
            {
                // This runs only if sending fails, and the text includes the timestamp if one was
                // appended.
                System.Console.WriteLine(message);
            }
        }

    }
}
