/*
 * Plan service contract: full CRUD over plans with Guid ids and paged lists.
 */
using Volo.Abp.Application.Services;
using Zalvotia.Ics.MeterReader.Records.Dtos;

namespace Zalvotia.Ics.MeterReader.Records;

public interface IMeterReaderPlanAppService : ICrudAppService<MeterReaderPlanDto, Guid, MeterReaderPlanGetListInput, MeterReaderPlanCreateDto, MeterReaderPlanUpdateDto>;
