// Stand-in for the maker's upload contracts module, which can't be had here: an empty module.
using Volo.Abp.Modularity;

namespace Zalvotia.Abp.Upload
{
    public class UploadApplicationContractsModule : AbpModule
    {
    }
}
