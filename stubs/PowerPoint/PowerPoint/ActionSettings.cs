// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// The action settings of a text range, one per mouse activation.
    /// </summary>
    public class ActionSettings
    {
        private readonly Dictionary<PpMouseActivation, ActionSetting> _settings = new Dictionary<PpMouseActivation, ActionSetting>();

        public ActionSetting this[PpMouseActivation activation]
        {
            get
            {
                ActionSetting setting;
                if (!_settings.TryGetValue(activation, out setting))
                {
                    setting = new ActionSetting();
                    _settings[activation] = setting;
                }
                return setting;
            }
        }
    }
}
