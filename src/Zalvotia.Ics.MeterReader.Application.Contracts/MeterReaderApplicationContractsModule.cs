/*
 * Empty ABP module for the contracts assembly; it adds no configuration.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.MeterReader;

public class MeterReaderApplicationContractsModule : AbpModule;
