using System.Collections.Generic;

/// <summary>
/// Hands each event sent to the handlers added for its ID.
/// </summary>
public class EventManager
{
    public static readonly EventManager instance = new EventManager();

    public enum EventID { UpdateSkillRune, BattleMobDie }

    public delegate void EventHandler(params object[] args);

    Dictionary<EventID, EventHandler> dicEvent = new Dictionary<EventID, EventHandler>();

    public void AddEvent(EventID id, EventHandler handler)
    {
        dicEvent.TryGetValue(id, out EventHandler handlers);
        dicEvent[id] = handlers + handler;
    }

    public void SendEvent(EventID id, params object[] args)
    {
        if (dicEvent.TryGetValue(id, out EventHandler handlers))
            handlers(args);
    }
}
