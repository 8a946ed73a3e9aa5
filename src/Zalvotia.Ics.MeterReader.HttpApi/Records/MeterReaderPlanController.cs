/*
 * Serves meter-reading plans over HTTP under /api/ics/meter-reader/records/plan, with create,
 * update, delete, get-by-id and paged list actions. Each action hands its arguments straight to
 * the injected IMeterReaderPlanAppService and returns that task, so this class only maps verbs and
 * routes onto the service.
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
[Route("/api/ics/meter-reader/records/plan")]
public class MeterReaderPlanController : MeterReaderController, IMeterReaderPlanAppService
{
    private readonly IMeterReaderPlanAppService _service;

    public MeterReaderPlanController(IMeterReaderPlanAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<MeterReaderPlanDto> CreateAsync(MeterReaderPlanCreateDto input)
    {
        return _service.CreateAsync(input);
    }

    /// <summary>
    /// The id comes from the route and the body supplies the new values; both go to the service
    /// together.
    /// </summary>
    [HttpPut]
    [Route("{id}")]
    public virtual Task<MeterReaderPlanDto> UpdateAsync(Guid id, MeterReaderPlanUpdateDto input)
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
    public virtual Task<MeterReaderPlanDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<MeterReaderPlanDto>> GetListAsync(MeterReaderPlanGetListInput input)
    {
        return _service.GetListAsync(input);
    }
}
