/*
 * Holds a custom field's key, value and generated XML expression; HasAttribute checks whether the
 * value ends in an '@name=value' suffix.
 */
using System;

namespace BradaVex.Services.Invoice;

public class CustomField
{
    public string Key { get; set; }

    public string Value { get; set; }

    public bool HasValue => !string.IsNullOrWhiteSpace(Value);

    public bool HasAttribute
    {
        get
        {
            if (!HasValue)
            {
                return false;
            }
            var atIndex = Value.LastIndexOf('@');
            return atIndex > -1 && Value.IndexOf('=', atIndex + 1) >= 0;
        }
    }

    public string Expression { get; set; }

    public bool HasExpression => !string.IsNullOrWhiteSpace(Expression);
}
