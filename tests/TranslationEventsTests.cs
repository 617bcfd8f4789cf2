/*
 * Checks that XlateHelper's translation events reach handlers attached through
 * _ITranslationEvents_EventProvider, and stop reaching them once the handlers are removed. xUnit
 * builds a new instance for each test, so each test starts with a fresh en-fr engine and empty
 * lists. The handlers record each sentence as position:source>destination and each Done flag as an
 * int.
 */
using System.Collections.Generic;
using SolviDex;
using SolviDex.Stubs;
using Xunit;

public class TranslationEventsTests
{
    readonly IXlateHelper engine = new XlateHelper("en-fr");
    readonly _ITranslationEvents_EventProvider events;
    readonly List<string> sentences = new List<string>();
    readonly List<int> done = new List<int>();

    public TranslationEventsTests()
    {
        engine.SetEnginePair("en-fr");
        events = new _ITranslationEvents_EventProvider(engine);
    }

    void OnSentence(object textBlock, object source, object destination, object rule, object before, object after, object origSource, object guidance, object preRuleMods, object postRuleMods, int position, string flags) =>
        sentences.Add($"{position}:{source}>{destination}");

    void OnDone(int terminatedNormally) => done.Add(terminatedNormally);

    [Fact]
    public void TranslationReachesTheHandlersThroughTheirSinks()
    {
        events.Done += OnDone;
        events.WriteSentence += OnSentence;

        Assert.Equal("[fr] Hello world. [fr] Good night.", engine.SyncTranslate("Hello world. Good night."));

        // Positions are character offsets in the input: "Hello world." is 12 characters, then a
        // space, so "Good night." starts at 13.
        Assert.Equal(new[] { "0:Hello world.>[fr] Hello world.", "13:Good night.>[fr] Good night." }, sentences);
        Assert.Equal(new[] { 1 }, done);
    }

    [Fact]
    public void RemovedHandlerStopsAndTheOtherGoesOn()
    {
        events.WriteSentence += OnSentence;
        events.Done += OnDone;
        // Adding Done and then removing it leaves no Done handler, so neither translation records
        // a flag.
        events.Done -= OnDone;

        engine.SyncTranslate("Hi.");
        events.WriteSentence -= OnSentence;
        // "Bye." is translated after WriteSentence was removed, so only "Hi." is recorded.
        engine.SyncTranslate("Bye.");

        Assert.Equal(new[] { "0:Hi.>[fr] Hi." }, sentences);
        Assert.Empty(done);
    }
}
