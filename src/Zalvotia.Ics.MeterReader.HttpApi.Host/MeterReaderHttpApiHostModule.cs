/*
 * Root module of the host; startup walks its DependsOn chain.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MeterReader;

[DependsOn(typeof(MeterReaderHttpApiModule))]
public class MeterReaderHttpApiHostModule : AbpModule;
