using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Builds handlers by type name through reflection and forwards named events to a method of the
/// same name on each.
/// </summary>
public class EventManager<Type>
{
    List<Type> eventHandlers = new List<Type>();

    public EventManager(string[] eventHandlers)
    {
        foreach (string handle in eventHandlers)
        {
            // Each name must be a full type name in the executing assembly that converts to Type.
            this.eventHandlers.Add((Type)Assembly.GetExecutingAssembly().CreateInstance(handle));
        }
    }

    public void Call(string eventName, object arg)
    {
        InvokeMethod(eventName, arg);
    }

    void InvokeMethod(string methodName, object sender)
    {
        foreach (Type c in eventHandlers)
        {
            // Every handler must have a public method with this name that takes one argument.
            MethodInfo MethodName = c.GetType().GetMethod(methodName);
            MethodName.Invoke(c, new object[] { sender });
        }
    }
}
