using System;
using VarCom10;

namespace VAssetaccountingSetup
{
    /// <summary>
    /// The controller of the asset accounting setup view. The framework's document controller does what the
    /// form and the states ask of it; the view adds nothing to it.
    /// </summary>
    public class AssetaccountingSetupController : VDocumentController
    {
        public AssetaccountingSetupController(TVDocument document)
            : base(document)
        {
        }
    }
}
