using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AutoGRAPHHTTP2OLE;
using Microsoft.Runtime.CompilerServices;

internal partial class OleRequestHandler
{
    /// <summary>
    /// The general handler: on a worker task, sets the property `name` when one argument is given for
    /// a writable property, else reads the property or calls the method `name` with the arguments
    /// in the order given. Any failure answers ErrorText with the innermost exception's message.
    /// </summary>
    private Task<Response> HandleGeneralRequestAsync(string name, string[] args)
    {
        return TaskEx.Run(() =>
        {
            try
            {
                return new Response { Name = name, Value = InvokeTarget(name, args) };
            }
            catch (Exception ex)
            {
                while (ex.InnerException != null)
                    ex = ex.InnerException;
                return new Response { Name = ErrorText, Value = ex.Message };
            }
        });
    }

    /// <summary>
    /// Arguments are converted to the member's types with the invariant culture; where targetType
    /// describes no such member (a COM object), the strings are passed as they are.
    /// </summary>
    private object InvokeTarget(string name, string[] args)
    {
        PropertyInfo property = targetType.GetProperty(name);
        if (args.Length == 1 && property != null && property.CanWrite)
        {
            object value = Convert.ChangeType(args[0], property.PropertyType, CultureInfo.InvariantCulture);
            targetType.InvokeMember(name, BindingFlags.SetProperty, null, target, new[] { value });
            return value;
        }

        MethodInfo method = targetType.GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
        object[] values = method == null ? args : method.GetParameters()
            .Select((parameter, i) => Convert.ChangeType(args[i], parameter.ParameterType, CultureInfo.InvariantCulture))
            .ToArray();
        return targetType.InvokeMember(name, BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, target, values);
    }

    // The eleven named commands: their names, argument counts and property lists are hidden, so
    // each answers the shared failure reply.

    private Response al(string a)
    {
        return failureResponse;
    }

    private Response am(string a, string b)
    {
        return failureResponse;
    }

    private Response an(string a)
    {
        return failureResponse;
    }

    private Response ao(string a, string b)
    {
        return failureResponse;
    }

    private Response ap(string a, string b)
    {
        return failureResponse;
    }

    private Response aq(string a, string b)
    {
        return failureResponse;
    }

    private Response ar()
    {
        return failureResponse;
    }

    private Response at(string a)
    {
        return failureResponse;
    }

    private Response au()
    {
        return failureResponse;
    }

    private Response av(string a)
    {
        return failureResponse;
    }

    private Response aw(string a)
    {
        return failureResponse;
    }
}
