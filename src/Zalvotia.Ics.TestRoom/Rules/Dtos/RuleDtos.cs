/*
 * Input and output shapes for the K and W rule services. Each Create/Update DTO repeats the rule
 * entity's editable fields by name for AutoMapper. The read DTO only adds Id by inheriting from
 * it, so a new entity field must go on the Create/Update DTO to map both ways.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.TestRoom.Rules.Dtos;

public class KRuleDto : CreateUpdateKRuleDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateKRuleDto
{
    public string Code { get; set; }
    public string StrengthLevel { get; set; }
    public int Age { get; set; }
    public double MinYValue { get; set; }
    public double MinZValue { get; set; }
    public string Remark { get; set; }
}

public class WRuleDto : CreateUpdateWRuleDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateWRuleDto
{
    public string Name { get; set; }
    public string Remark { get; set; }
    public double MinReL { get; set; }
    public double MinRm { get; set; }
    public double MinA { get; set; }
    public double MinAgt { get; set; }
    public double MinRmReL { get; set; }
    public double MaxRelRel { get; set; }
}
