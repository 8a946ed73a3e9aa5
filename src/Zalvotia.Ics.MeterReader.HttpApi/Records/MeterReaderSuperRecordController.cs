/*
 * Gives full create, update, delete, get and paged list access to meter readings under
 * /api/ics/meter-reader/records/super-record, using the same DTOs as the read-only record
 * controller. Each action hands its arguments to the injected IMeterReaderSuperRecordAppService
 * and returns that task unchanged.
 */
using Zalvotia.Ics.MeterReader.Records.Dtos;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.DependencyInjection;

namespace Zalvotia.Ics.MeterReader.Records;

[RemoteService(true, Name = "MeterReader")]
[Route("/api/ics/meter-reader/records/super-record")]
public class MeterReaderSuperRecordController : MeterReaderController, IMeterReaderSuperRecordAppService
{
    private readonly IMeterReaderSuperRecordAppService _service;

    public MeterReaderSuperRecordController(IMeterReaderSuperRecordAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// Returns the reading as the service saved it, in the same MeterReaderRecordDto shape the read
    /// endpoints use.
    /// </summary>
    [HttpPost]
    [Route("")]
    public virtual Task<MeterReaderRecordDto> CreateAsync(CreateMeterReaderRecordDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<MeterReaderRecordDto> UpdateAsync(Guid id, UpdateMeterReaderRecordDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<MeterReaderRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MeterReaderRecordDto>> GetListAsync(MeterReaderRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
