using System;
using VarCom10;

namespace VNominalTransactionPreset
{
    /// <summary>
    /// The controller of the preset view. The framework's document controller does what the form and the
    /// states ask of it (Protocol, OnClose, SetEnterPressed, the actions); the view adds nothing to it.
    /// </summary>
    public class NominalTransactionPresetController : VDocumentController
    {
        public NominalTransactionPresetController(TVDocument document)
            : base(document)
        {
        }
    }
}
