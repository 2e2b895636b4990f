/*
 * Turns a field name, an operator and a value into one comparison fragment, or into "" when the
 * item cannot form one.
 */
namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices
{
    public class DeviceFilterItem
    {
        public string FieldName { get; set; }

        public RelationOperator RelationOperator { get; set; }

        public string Value { get; set; }

        public string FilterString
        {
            get
            {
                string filterString = "";
                // Both parts must be non-empty, otherwise the result is "". Whitespace-only parts
                // pass this check, and DeviceFilterDTO drops the result later.
                if (!string.IsNullOrEmpty(Value) && !string.IsNullOrEmpty(FieldName))
                {
                    // Only these six operators produce text; any other RelationOperator value
                    // leaves "". Field name and value are joined as given, with no escaping. For
                    // example, FieldName "Freq", gt and Value "100" give "Freq>100".
                    switch (RelationOperator)
                    {
                        case RelationOperator.eq:
                            filterString = FieldName + "=" + Value;
                            break;
                        case RelationOperator.gt:
                            filterString = FieldName + ">" + Value;
                            break;
                        case RelationOperator.ge:
                            filterString = FieldName + ">=" + Value;
                            break;
                        case RelationOperator.lt:
                            filterString = FieldName + "<" + Value;
                            break;
                        case RelationOperator.le:
                            filterString = FieldName + "<=" + Value;
                            break;
                        case RelationOperator.ne:
                            filterString = FieldName + "!=" + Value;
                            break;
                    }
                }

                return filterString;
            }
        }
    }
}
