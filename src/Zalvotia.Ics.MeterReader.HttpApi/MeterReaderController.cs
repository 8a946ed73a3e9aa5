/*
 * Base for this module's controllers; it points the inherited localizer L at MeterReaderResource
 * texts.
 */
using Zalvotia.Ics.MeterReader.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.MeterReader;

/* Inherit your controllers from this class.
 */
public abstract class MeterReaderController : AbpControllerBase
{
    protected MeterReaderController()
    {
        LocalizationResource = typeof(MeterReaderResource);
    }
}
