/*
 * Empty marker attribute with no data, usable only on properties.
 */
using System;

namespace BradaVex.Services.Invoice
{
    /// <summary>
    /// AllowMultiple is false, so a property takes it at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AmountStringAttribute : Attribute
    {
    }
}
