/*
 * Registers a loader for each of five data model types, so the base file handler can open a stream
 * and get the matching object. Each loader passes the stream to its own accessor. Switch, printout
 * message and signal event data use Load, and annunciator and operator guide data use Read.
 */
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Message;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Switch;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using System;
using System.Collections.Generic;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.FCSSwitchMessage
{
    public class FCSSwitchMessageFileHandler : EngineeredFileHandlerBaseForDataModel
    {

        private ISwitchAccessor swAccesssor;
        private IPrintoutMessageAccessor prAccessor;
        private IAnnunciatorDataAccessor anAccessor;
        private IOperatorGuideDataAccessor ogAccessor;
        private ISignalEventAccessor evAccessor;

        public FCSSwitchMessageFileHandler(
            ISwitchAccessor swAc,
            IPrintoutMessageAccessor prAc,
            IAnnunciatorDataAccessor anAc,
            IOperatorGuideDataAccessor ogAc,
            ISignalEventAccessor evAc)
        {
            ArgumentChecker.CheckNull(swAc, "swAc");
            ArgumentChecker.CheckNull(prAc, "prAc");
            ArgumentChecker.CheckNull(anAc, "anAc");
            ArgumentChecker.CheckNull(ogAc, "ogAc");
            ArgumentChecker.CheckNull(evAc, "evAc");
            swAccesssor = swAc;
            this.prAccessor = prAc;
            this.anAccessor = anAc;
            this.ogAccessor = ogAc;
            this.evAccessor = evAc;
            // The dictionary maps each data model type to a lambda over the stored accessor
            // fields. Looking up a type not in this table gets no loader. Adding a data model type
            // needs both a new accessor parameter and an entry here.
            this.dataModelType2AccessorFuncDic_ =
                new Dictionary<Type, Func<Stream, object>>
            {
                { typeof(SoftSwitchData),     (st) => swAccesssor.Load(st) },
                { typeof(PrintoutMessageData),(st) => prAccessor.Load(st) },
                { typeof(AnnunciatorData),    (st) => anAccessor.Read(st) },
                { typeof(OperatorGuideData),  (st) => ogAccessor.Read(st) },
                { typeof(SignalEventData),    (st) => evAccessor.Load(st) },
            };
        }
    }
}
