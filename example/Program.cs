// Runs every job of the library against the engine's stand-ins in stubs/:
//   dotnet run --project example -- en-fr "Hello world. Good night."
using System;
using SolviDex;
using SolviDex.Stubs;

// Exits with code 2 unless both a pair and a text are given; any further arguments are ignored.
if (args.Length < 2)
{
    Console.Error.WriteLine("usage: PAIR TEXT");
    return 2;
}
string pair = args[0], text = args[1];

IXlateHelper engine = new XlateHelper("en-fr", "fr-en", "en-de");
// Availability comes back as an int. An unserved pair exits with code 1 here, before
// SetEnginePair, which throws for such a pair.
if (engine.IsEngineAvailable(pair) == 0)
{
    Console.WriteLine($"No engine serves {pair}.");
    return 1;
}
Console.WriteLine($"Engine: {engine.GetEngineName(pair)}");
engine.SetEnginePair(pair);

// The handlers must be attached before SyncTranslate, or they miss its per-sentence events and its
// closing Done.
var events = new _ITranslationEvents_EventProvider(engine);
events.WriteSentence += (textBlock, source, destination, rule, before, after, origSource, guidance, preRuleMods, postRuleMods, position, flags) =>
    Console.WriteLine($"Sentence at {position}: {source} -> {destination}");
events.Done += terminatedNormally => Console.WriteLine($"Done: {terminatedNormally}");

Console.WriteLine($"Translation: {engine.SyncTranslate(text)}");
// Only the first space-separated token is translated: with en-fr, "Hello world. Good night."
// prints "[fr] Hello".
Console.WriteLine($"Word: {engine.SyncTranslateForWord(text.Split(' ')[0])}");

engine.EditCommonPreferences();
Console.WriteLine("Preferences editor opened.");

var vbaHelper = new VBAHelper();
IVBAHelper4 vba = vbaHelper;
vba.ShowCancelDialog("Translating");
Console.WriteLine($"bCancel: {vba.bCancel}");
// PressCancel exists only on VBAHelper, hence the concrete variable. It sets bCancel to 1 because
// the dialog shown just before has a Cancel button.
vbaHelper.PressCancel();
Console.WriteLine($"bCancel after Cancel: {vba.bCancel}");
vba.HideCancelDialog();
vba.ShowGroupingOptionDialog("SolviDex");
Console.WriteLine($"IsWindowsNT: {vba.IsWindowsNT}");
Console.WriteLine($"GetIsVistaEaro: {vba.GetIsVistaEaro()}");
return 0;
