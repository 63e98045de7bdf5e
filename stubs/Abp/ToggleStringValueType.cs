// Stand-in for ABP's ToggleStringValueType: it marks a feature whose value is "True" or "False".
namespace Volo.Abp.Validation.StringValues;

public class ToggleStringValueType
{
}
