using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Builds handlers by type name through reflection and forwards named events to a method of the
/// same name on each.
/// </summary>
public class EventManager<THandler>
{
    List<THandler> eventHandlers = new List<THandler>();

    public EventManager(string[] eventHandlers)
    {
        foreach (string handle in eventHandlers)
        {
            // Each name must be a full type name in the executing assembly that converts to THandler.
            this.eventHandlers.Add((THandler)Assembly.GetExecutingAssembly().CreateInstance(handle));
        }
    }

    public void Call(string eventName, object arg)
    {
        InvokeMethod(eventName, arg);
    }

    void InvokeMethod(string methodName, object sender)
    {
        foreach (THandler c in eventHandlers)
        {
            // Every handler must have a public method with this name that takes one argument.
            MethodInfo method = c.GetType().GetMethod(methodName);
            method.Invoke(c, new object[] { sender });
        }
    }
}
