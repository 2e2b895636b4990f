namespace DORLELIO.Shared.Core.Enums
{
    /// <summary>
    /// How an appointment repeats; the appointment editor offers it as a dropdown.
    /// </summary>
    public enum EventRecurrenceType
    {
    }
}
