using System;
using System.Collections.Generic;
using System.Linq;

namespace BradaVex.Services.Invoice;

internal class CustomFieldsService
{
    /// <summary>
    /// Gibt den Wert eines freien Feldes mit dem Key zurück
    /// </summary>
    /// <param name="key">Feld-Key z.B. idx01 </param>
    /// <param name="customFields">Liste der freien Felder </param>
    /// <returns></returns>
    internal static string GetValue(string key, FreieFelder customFields)
    {
        string result = null;
        if (customFields != null)
        {
            //WHK-2012086: letzten Wert, der nicht Leer ist, zurückgeben
            var firstOrDefault = customFields.xxKopfFelder?.LastOrDefault(x => x.Key.Trim() == key);
            if (firstOrDefault != null && !string.IsNullOrWhiteSpace(firstOrDefault.Value))
            {
                result = firstOrDefault.Value;
            }

            if (result == null)
            {
                var orDefault = customFields.xxKundenFelder?.LastOrDefault(x => x.Key.Trim() == key);
                if (orDefault != null && !string.IsNullOrWhiteSpace(orDefault.Value))
                {
                    result = orDefault.Value;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Gibt den Wert eines freien Feldes mit dem Key zurück
    /// </summary>
    /// <param name="key">Feld-Key z.B. idx01 </param>
    /// <param name="customFields">Liste der freien Felder </param>
    /// <returns></returns>
    internal static string GetValue(string key, IEnumerable<FreiesFeld> customFields)
    {
        string result = null;
        //WHK-2012086: letzten Wert, der nicht Leer ist, zurückgeben
        var firstOrDefault = customFields?.LastOrDefault(x => x.Key.Trim() == key);
        if (firstOrDefault != null && !string.IsNullOrWhiteSpace(firstOrDefault.Value))
        {
            result = firstOrDefault.Value;
        }

        return result;
    }

    /// <summary>
    /// Gibt den Wert eines freien Feldes mit dem Key zurück - unique
    /// </summary>
    /// <param name="key">Feld-Key z.B. idx01 </param>
    /// <param name="customFields">Liste der freien Felder </param>
    /// <returns></returns>
    internal static List<string> GetValues(string key, FreieFelder customFields)
    {
        var result = new List<string>();
        if (customFields != null)
        {
            if (customFields.xxKopfFelder != null)
            {
                // Values keep first-seen order: header fields first, then customer fields.
                // Duplicates are compared exactly, case-sensitive and untrimmed.
                foreach (var field in customFields.xxKopfFelder.Where(x => x.Key.Trim() == key))
                {
                    if (!string.IsNullOrWhiteSpace(field.Value) && !result.Contains(field.Value))
                    {
                        result.Add(field.Value);
                    }
                }
            }

            if (customFields.xxKundenFelder != null)
            {
                foreach (var field in customFields.xxKundenFelder.Where(x => x.Key.Trim() == key))
                {
                    if (!string.IsNullOrWhiteSpace(field.Value) && !result.Contains(field.Value))
                    {
                        result.Add(field.Value);
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Gibt den Wert eines freien Feldes mit dem Key zurück - unique
    /// </summary>
    /// <param name="key">Feld-Key z.B. idx01 </param>
    /// <param name="customFields">Liste der freien Felder </param>
    /// <returns></returns>
    internal static List<string> GetValues(string key, IEnumerable<FreiesFeld> customFields)
    {
        var result = new List<string>();
        if (customFields != null)
        {
            foreach (var field in customFields.Where(x => x.Key.Trim() == key))
            {
                if (!string.IsNullOrWhiteSpace(field.Value) && !result.Contains(field.Value))
                {
                    result.Add(field.Value);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Gibt den Wert eines freien Feldes mit dem Key zurück
    /// </summary>
    /// <param name="key">Feld-Key z.B. idx01 </param>
    /// <param name="tag">UBL-Tag für Custom-Field</param>
    /// <param name="customFields">Liste der freien Felder </param>
    /// <returns>CustomField mit angereichertem Tag und Attributen</returns>
    internal static CustomField Get(string key, string tag, FreieFelder customFields)
    {
        if (string.IsNullOrWhiteSpace(tag))
        {
            // The tag is required up front because Expression is assembled from it.
            throw new ArgumentException("Xml tag not provided!", nameof(tag));
        }

        var result = new CustomField
        {
            Value = GetValue(key, customFields)
        };
        if (result.HasValue)
        {
            result.Expression += $"<{tag}";
            if (result.HasAttribute)
            {
                // Name and value are split on '=', and the value loses surrounding quotes. The
                // text keeps everything before the last '@', so an e-mail address stays whole.
                var attributeNameValue = result.Value.Substring(result.Value.LastIndexOf('@') + 1).Trim().Split('=');
                result.Expression += $" {attributeNameValue[0].Trim()}=\"{attributeNameValue[1].Trim().Trim('\'', '"').Trim()}\"";
                result.Value = result.Value.Substring(0, result.Value.LastIndexOf('@'));
            }
            // Only the element value is escaped; tag and attribute text are inserted as given.
            result.Expression += $">{ConverterHelper.GetEscapedXmlString(result.Value.Trim())}</{tag}>";
        }
        return result;
    }

    /// <summary>
    /// Gibt einen zweizeiligen XML-Kommentar als String zurück.
    /// </summary>
    /// <param name="terms"></param>
    public static string GetComment(List<string> terms)
    {
        // The comment starts on a new line with the terms joined by spaces.
        return $"\r\n<!-- {string.Join(" ", terms)} -->";
    }
}
