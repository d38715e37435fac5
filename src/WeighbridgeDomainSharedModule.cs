/*
 * Empty ABP module with no dependencies, settings or services of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weighbridge
{
    public class WeighbridgeDomainSharedModule : AbpModule
    {
    }
}
