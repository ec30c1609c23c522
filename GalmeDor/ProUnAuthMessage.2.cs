/*
 * Holds a quota's id and name with plain get and set.
 */
namespace GalmeDor{using System;

public class ProUnAuthMessage{private string _quotaName;private string _quotaId;
public string QuotaId{get => _quotaId;set => _quotaId=value;
}

public string QuotaName{get => _quotaName;set => _quotaName=value;}}}
