/*
 * Registers this assembly's controllers with MVC and chains the module's localization texts onto
 * the shared UI texts. It depends on the application contracts module, which holds the service
 * interfaces the controllers implement, and on ABP's MVC module.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Zalvotia.Ics.MeterReader.Localization;

namespace Zalvotia.Ics.MeterReader;

[DependsOn(
    typeof(MeterReaderApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class MeterReaderHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The assembly is added only if it is not already a part, so MVC finds these
            // controllers without registering them twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(MeterReaderHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Makes AbpUiResource a base of MeterReaderResource, so keys missing here are looked
            // up in the UI texts.
            options.Resources
                .Get<MeterReaderResource>()
                .AddBaseTypes(typeof(AbpUiResource));
        });
    }
}
