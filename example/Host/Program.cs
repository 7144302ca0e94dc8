// The ERP's part, and nothing more: create a BradaVex class by its ProgId, set properties, call a
// method late-bound and print what it returns.
//   Host <ProgId> [Property=Value ...] <Method> [arg ...] [-- <Method> [arg ...]]
// A following "-- Method ..." is called on the object the previous call returned when that is an
// object, else on the same object.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

internal static class Program
{
    private static int Main(string[] args)
    {
        Console.OutputEncoding = new System.Text.UTF8Encoding(false);
        if (args.Length < 2)
        {
            Console.Error.WriteLine("Host <ProgId> [Property=Value ...] <Method> [arg ...] [-- <Method> [arg ...]]");
            return 2;
        }

        Assembly library = Assembly.Load("BradaVex");
        Type[] types;
        try
        {
            types = library.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            // The WPF windows cannot load under Mono; every other class can.
            types = e.Types;
        }
        Type type = types.FirstOrDefault(t => t != null && t.IsPublic && t.GetCustomAttribute<ProgIdAttribute>()?.Value == args[0]);
        if (type == null)
        {
            Console.Error.WriteLine($"ProgId {args[0]} not found");
            return 2;
        }

        object target = Activator.CreateInstance(type);
        int i = 1;
        PropertyInfo property;
        while (i < args.Length && args[i].Contains('=') && (property = target.GetType().GetProperty(args[i].Split('=')[0])) != null)
        {
            property.SetValue(target, Convert(args[i].Substring(args[i].IndexOf('=') + 1), property.PropertyType));
            i++;
        }

        while (i < args.Length)
        {
            int end = Array.IndexOf(args, "--", i);
            if (end < 0) end = args.Length;
            object result = Call(target, args[i], args.Skip(i + 1).Take(end - i - 1).ToArray());
            if (result != null && !(result is string) && !result.GetType().IsPrimitive)
                target = result;
            else
                Console.WriteLine(result);
            i = end + 1;
        }
        return 0;
    }

    private static object Call(object target, string name, string[] args)
    {
        MethodInfo method = target.GetType().GetMethods()
            .Where(m => m.Name == name)
            .FirstOrDefault(m => m.GetParameters().Length >= args.Length
                && m.GetParameters().Skip(args.Length).All(p => p.IsOptional));
        PropertyInfo property = target.GetType().GetProperty(name);
        if (method == null && property != null && args.Length == 0)
            return property.GetValue(target);
        if (method == null)
            throw new MissingMethodException(target.GetType().FullName, name);

        object[] values = method.GetParameters()
            .Select((p, n) => n < args.Length ? Convert(args[n], p.ParameterType) : p.DefaultValue)
            .ToArray();
        return method.Invoke(target, values);
    }

    private static object Convert(string text, Type type)
    {
        return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
    }
}
