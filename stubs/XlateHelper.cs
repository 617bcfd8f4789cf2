// Stand-in for the SolviDex engine's COM translation class, which these machines lack (there is no
// COM here). Callers reach it through IXlateHelper, and through the connection-point interfaces for
// _ITranslationEvents, as they would reach the server. Its "translation" is a plain marker per sentence.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text.RegularExpressions;

namespace SolviDex.Stubs
{
    public class XlateHelper : IXlateHelper, IConnectionPointContainer, IConnectionPoint
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        readonly string[] pairs;
        readonly Dictionary<int, _ITranslationEvents> sinks = new Dictionary<int, _ITranslationEvents>();
        string pair;
        int nextCookie = 1;

        public XlateHelper(params string[] pairs)
        {
            this.pairs = pairs;
        }

        public int PreferencesEdits { get; private set; }

        public void SetEnginePair(string bstrPair)
        {
            if (IsEngineAvailable(bstrPair) == 0)
                throw new COMException("No engine serves " + bstrPair + ".");
            pair = bstrPair;
        }

        public int IsEngineAvailable(string bstrPair) => pairs.Contains(bstrPair) ? 1 : 0;

        public string GetEngineName(string bstrPair) =>
            IsEngineAvailable(bstrPair) != 0 ? "SolviDex " + bstrPair + " engine" : "";

        public string SyncTranslate(string bstrSrc)
        {
            var translated = new List<string>();
            foreach (Match sentence in Regex.Matches(bstrSrc, @"\S.*?(?:[.!?](?=\s|$)|$)", RegexOptions.Singleline))
            {
                string destination = SyncTranslateForWord(sentence.Value);
                translated.Add(destination);
                foreach (var sink in sinks.Values.ToList())
                    sink.WriteSentence(bstrSrc, sentence.Value, destination, null, null, null, sentence.Value, null, null, null, sentence.Index, "");
            }
            foreach (var sink in sinks.Values.ToList())
                sink.Done(1);
            return string.Join(" ", translated);
        }

        public string SyncTranslateForWord(string bstrSrc)
        {
            if (pair == null)
                throw new COMException("No engine pair is set.");
            return "[" + pair.Substring(pair.IndexOf('-') + 1) + "] " + bstrSrc;
        }

        public void EditCommonPreferences() => PreferencesEdits++;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(_ITranslationEvents).GUID)
                throw new COMException("No such connection point.", CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = nextCookie++;
            sinks.Add(pdwCookie, (_ITranslationEvents)pUnkSink);
        }

        /// <summary>
        /// An unknown cookie is silently ignored here. The COM IConnectionPoint contract instead
        /// fails Unadvise with CONNECT_E_NOCONNECTION.
        /// </summary>
        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

        /// <summary>
        /// This member and the three below throw NotImplementedException. A COM connection point
        /// would instead return an enumerator, its interface ID or its container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
