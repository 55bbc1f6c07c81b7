/*
 * Turns a string containing {key} placeholders into a complete HTML page in which each placeholder
 * becomes an image. Convert splits the string into alternating text and image segments with a
 * regex. It then writes a fixed head with inline styles and emits the segments in order inside a
 * single paragraph. Text scaling comes from the IHelpInfo service when one is registered.
 * ConvertBack is not supported, so the converter only works one way.
 */
using TalteNor.Interfaces;
using TalteNor.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace TalteNor
{
    public class HtmlIconStringConverter : IValueConverter
    {
        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            try
            {
                // Null and any value that is not a string both end as an empty string, because
                // html stays empty unless value is a string.
                if(value==null)
                    return string.Empty;
                var html = "";
                if(value is string)
                    html = value.ToString();
                if(string.IsNullOrEmpty(html))
                    return string.Empty;
                var segments = new List<HtmlSegment>();

                // Matches a brace, one or more characters other than a closing brace, and a
                // closing brace, so "{}" stays in the text. For "Tap {star.png} to save" the
                // segments are text "Tap ", image "star.png" and text " to save".
                var macroRegex = new Regex(@"\{([^}]+)\}");
                var matches = macroRegex.Matches(html);
                int lastIndex = 0;
                foreach (Match match in matches)
                {
                    // Add text segment before the macro
                    if (match.Index > lastIndex)
                    {
                        string textBefore = html.Substring(lastIndex, match.Index - lastIndex);
                        segments.Add(new HtmlSegment { Text = textBefore });
                    }

                    // Add macro segment
                    string macroKey = match.Groups[1].Value;
                    segments.Add(new HtmlSegment { Image = macroKey });

                    // Moving past the closing brace makes the next text segment start right after
                    // the placeholder, so two adjacent placeholders get no empty text segment
                    // between them.
                    lastIndex = match.Index + match.Length;
                }

                // Add remaining text after last macro
                if (lastIndex < html.Length)
                {
                    segments.Add(new HtmlSegment { Text = html.Substring(lastIndex) });
                }

                var helpService = ServiceProvider.GetService<IHelpInfo>();
                // Construct HTML string
                var htmlBuilder = new StringBuilder();

               
                htmlBuilder.AppendLine("<html>");
                htmlBuilder.AppendLine("  <head>");
                htmlBuilder.AppendLine("    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">");
                htmlBuilder.AppendLine("    <style>");
                htmlBuilder.AppendLine("      html {");
                htmlBuilder.AppendLine("        font-size: 10px;");
                htmlBuilder.AppendLine("      }");
                htmlBuilder.AppendLine("      body {");
                htmlBuilder.AppendLine("        font-family: Arial;");
                htmlBuilder.AppendLine("        font-size: 1rem;");
                htmlBuilder.AppendLine("        text-align: left;");
                htmlBuilder.AppendLine("        margin: 0;");
                htmlBuilder.AppendLine("        padding: 0; ");
                // Without a registered IHelpInfo the scale falls back to 100%.
                htmlBuilder.AppendLine($"        -webkit-text-size-adjust: {(helpService != null? helpService.GetScalePercent():100)}%;");
                htmlBuilder.AppendLine("      }");
                htmlBuilder.AppendLine("      p {");
                htmlBuilder.AppendLine("        margin: 0;");
                htmlBuilder.AppendLine("        padding: 0; ");
                htmlBuilder.AppendLine("      }");
                htmlBuilder.AppendLine("      img {");
                htmlBuilder.AppendLine("        width: 1.25rem;");
                htmlBuilder.AppendLine("        height: auto;");
                htmlBuilder.AppendLine("      }");
                htmlBuilder.AppendLine("    </style>");
                htmlBuilder.AppendLine("  </head>");
                htmlBuilder.AppendLine("  <body>");
                htmlBuilder.AppendLine("    <p>");
                foreach (var segment in segments)
                {
                    // Image segments have no Text, so this writes an empty line for them. Text is
                    // written as-is, so markup in the source string reaches the page unchanged.
                    htmlBuilder.AppendLine($"{segment.Text}");
                    if (!string.IsNullOrEmpty(segment.Image))
                    {
                        // The key is appended straight after App.WebUrl and "MobileImages/", so
                        // any slash before MobileImages has to come from WebUrl.
                        htmlBuilder.AppendLine($"<img src=\"{App.WebUrl}MobileImages/{segment.Image}\" />");
                    }
                }
                htmlBuilder.AppendLine("    </p>");
                htmlBuilder.AppendLine("  </body>");
                htmlBuilder.AppendLine("</html>");
                return htmlBuilder.ToString();
            }
            catch (Exception ex)
            {
                // Any exception returns the boolean false, not a string.
                return false;
            }
        }

        public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            throw new NotImplementedException();
        }
    }
}
