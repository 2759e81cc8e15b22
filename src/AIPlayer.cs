/*
 * Picks an AI for a session by asking one prototype per subclass, in discovery order, whether it
 * suits, then building a fresh instance of the first match.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Yurowm.GameCore;

public abstract class AIPlayer {
    /// <summary>
    /// Each subclass needs a parameterless constructor for Activator to build its prototype.
    /// </summary>
    private static List<AIPlayer> players = Utils.FindInheritorTypes<AIPlayer>().Select(t => (AIPlayer)Activator.CreateInstance(t)).ToList();

    public abstract bool IsSuitableFor(SessionInfo session);

    public abstract IEnumerator Work(SessionInfo session);

    public static AIPlayer Create(SessionInfo session) {
        var prototype = players.FirstOrDefault(p => p.IsSuitableFor(session));
        if (prototype == null) return null;
        // Callers get their own object rather than the shared prototype.
        return (AIPlayer)Activator.CreateInstance(prototype.GetType());
    }
}
