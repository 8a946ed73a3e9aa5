/*
 * Client data shapes: a read form with a Guid id, create and update input that share Name, and
 * paged list input.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MeterReader.Clients.Dtos;

public class MeterReaderClientDto : EntityDto<Guid>
{
    public string Name { get; set; }
}

public class CreateMeterReaderClientDto
{
    public string Name { get; set; }
}

public class UpdateMeterReaderClientDto : CreateMeterReaderClientDto;

public class MeterReaderClientGetListInput : PagedResultRequestDto;
