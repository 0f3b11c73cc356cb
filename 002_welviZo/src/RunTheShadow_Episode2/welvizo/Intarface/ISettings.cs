using System.Collections.Generic;

namespace RunTheShadow_Episode2.welvizo.Intarface
{
    /// <summary>
    /// A component that keeps its own data in Settings.CompontentData.
    /// </summary>
    public interface ISettings
    {
        void Load(Dictionary<string, object> data);
        void Save(Dictionary<string, object> data);
    }
}
