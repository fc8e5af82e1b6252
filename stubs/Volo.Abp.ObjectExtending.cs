// Stand-in for Volo.Abp.ObjectExtending (namespace Volo.Abp.Data).
using System.Collections.Generic;

namespace Volo.Abp.Data;

public class ExtraPropertyDictionary : Dictionary<string, object?>
{
}

public interface IHasExtraProperties
{
    ExtraPropertyDictionary ExtraProperties { get; }
}
