/*
 * Tests the name-keyed handler registry. Handlers added under one name run in the order added and
 * receive the raised values as one object array. Raising a name with no handlers does nothing, and
 * handlers can be removed one at a time, per name, or all at once. Each test clears first because
 * the registry is static.
 */
using System.Collections.Generic;
using Xunit;

public class NotifyManagerTests
{
    [Fact]
    public void HandlersUnderOneNameRunInOrderWithTheRaisedArguments()
    {
        NotifyManager.ClearEventHandle();
        List<string> calls = new List<string>();
        NotifyManager.AddEventHandle("hit", delegate (object[] args) { calls.Add("first " + args[0] + args[1]); });
        NotifyManager.AddEventHandle("hit", delegate (object[] args) { calls.Add("second " + args[0] + args[1]); });

        NotifyManager.RaiseEventHandle("hit", "a", 1);
        NotifyManager.RaiseEventHandle("unknown", "b", 2);

        Assert.Equal(new[] { "first a1", "second a1" }, calls);
    }

    [Fact]
    public void RemovingHandlersStopsThemAndClearForgetsEveryName()
    {
        NotifyManager.ClearEventHandle();
        List<string> calls = new List<string>();
        // These are kept in variables because removal is given the same delegate instance that was
        // added.
        NotifyManager.standardDelegate first = delegate (object[] args) { calls.Add("first"); };
        NotifyManager.standardDelegate second = delegate (object[] args) { calls.Add("second"); };
        NotifyManager.AddEventHandle("hit", first);
        NotifyManager.AddEventHandle("hit", second);
        // Adding first under a second name shows that removing it from "hit" leaves "die"
        // untouched.
        NotifyManager.AddEventHandle("die", first);

        NotifyManager.RemoveEventHandle("hit", first);
        NotifyManager.RaiseEventHandle("hit");
        Assert.Equal(new[] { "second" }, calls);

        NotifyManager.RemoveAllEventHandle("hit");
        // RemoveAllEventHandle drops the name itself, not just its handlers.
        Assert.False(NotifyManager.IsContain("hit"));
        NotifyManager.RaiseEventHandle("hit");
        Assert.Single(calls);

        Assert.True(NotifyManager.IsContain("die"));
        NotifyManager.ClearEventHandle();
        Assert.False(NotifyManager.IsContain("die"));
    }
}
