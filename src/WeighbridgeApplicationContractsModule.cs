/*
 * Empty ABP module whose only content is its dependency on the domain-shared module.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Weighbridge
{
    [DependsOn(typeof(WeighbridgeDomainSharedModule))]
    public class WeighbridgeApplicationContractsModule : AbpModule
    {
    }
}
