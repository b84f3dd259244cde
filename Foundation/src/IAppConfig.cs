/*
 * Exposes read-only default values and file settings, each looked up by string key.
 */
using System.Collections.Generic;

namespace Foundation
{
    public interface IAppConfig
    {
        IReadOnlyDictionary<string, object> Defaults { get; }
        IReadOnlyDictionary<string, string> Files { get; }
    }
}
