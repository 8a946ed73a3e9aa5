/*
 * Plan data shapes: a plan pairs a client id with a planned time, create and update take the same
 * two fields, and listing is paged.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MeterReader.Records.Dtos;

public class MeterReaderPlanDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }

    public DateTime PlanTime { get; set; }
}

public class MeterReaderPlanCreateDto
{
    public Guid ClientId { get; set; }

    public DateTime PlanTime { get; set; }
}

public class MeterReaderPlanUpdateDto : MeterReaderPlanCreateDto;

public class MeterReaderPlanGetListInput : PagedResultRequestDto;
