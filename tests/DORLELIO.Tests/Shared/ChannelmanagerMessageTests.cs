/*
 * Checks the XML message types of every channel-manager system, first by reflection and then by
 * hand. The theory gets one case per system namespace found in the assembly and picks that
 * system's root message types. It fills each with generated sample values, serializes it, reads it
 * back and serializes again, and requires the two texts to match. The fact reads or writes fixed
 * XML for several systems and checks specific element names, attribute placement, value forms and
 * element order.
 */
using System.Collections;
using System.Collections.Immutable;
using System.Reflection;
using System.Xml.Serialization;
using DORLELIO.Shared.ChannelmanagerModule.Models.Systems.Lux;
using Cm = DORLELIO.Shared.ChannelmanagerModule.Models.Systems;
using Xunit;

namespace DORLELIO.Tests.Shared;

public class ChannelmanagerMessageTests
{
    /// <summary>
    /// The trailing dot makes the prefix match only namespaces below Systems. Its length is what
    /// gets cut off to leave the system name that Messages and SendOnly compare against.
    /// </summary>
    private const string Systems = "DORLELIO.Shared.ChannelmanagerModule.Models.Systems.";

    /// <summary>
    /// Each distinct namespace under the prefix becomes one theory case, and Order keeps the cases
    /// in a stable sorted sequence. A namespace two levels down would give a dotted name, which
    /// Messages then matches exactly.
    /// </summary>
    public static TheoryData<string> SystemNames() => new(typeof(AvailabilitiesDTO).Assembly.GetTypes()
        .Where(t => t.Namespace?.StartsWith(Systems) == true).Select(t => t.Namespace.Substring(Systems.Length)).Distinct().Order());

    // Outgoing messages that are meant not to read back: each Hotelnetsolutions RuleMessage starts
    // with one empty booking rule for callers to fill, and Dirs21 writes both rate lists under one
    // element name.
    private static readonly string[] SendOnly = { "Hotelnetsolutions.RestrictionsDTO+OTA_HotelBookingRuleNotifRQ", "Dirs21.UpdateDTO+UpdateRequest" };

    // The messages of a system: its XML types that no other type of the system holds.
    private static IEnumerable<Type> Messages(string system)
    {
        // Candidates must be concrete classes in exactly the system's namespace, with an XmlRoot
        // attribute and a public parameterless constructor, which Sample needs in order to create
        // the instance.
        var types = typeof(AvailabilitiesDTO).Assembly.GetTypes()
            .Where(t => t.Namespace == Systems + system && t.IsClass && !t.IsAbstract && t.GetCustomAttribute<XmlRootAttribute>() != null && t.GetConstructor(Type.EmptyTypes) != null).ToList();
        // Gathers the type of every public property of the candidates, unwrapped to the item type
        // for arrays and generic collections. A candidate used as a child element, even inside a
        // list, therefore does not count as a root message.
        var held = types.SelectMany(t => t.GetProperties()).Select(p => ElementType(p.PropertyType) ?? p.PropertyType).ToHashSet();
        // SendOnly names are compared without the prefix, with '+' separating a nested type from
        // its container, as Type.FullName writes it.
        return types.Where(t => !held.Contains(t) && !SendOnly.Contains(t.FullName.Substring(Systems.Length)));
    }

    /// <summary>
    /// Only the first generic argument is taken, which for List&lt;T&gt; is T. Non-generic,
    /// non-array types, string among them, give null.
    /// </summary>
    private static Type ElementType(Type type) => type.IsArray ? type.GetElementType()
        : type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;

    // Fills every writable member with a sample value, as a message built for sending would be.
    private static object Sample(Type type, int depth, ImmutableStack<Type> path = null)
    {
        // Nullable<T> is unwrapped, so an int? property gets the int sample instead of falling
        // through to object creation.
        type = Nullable.GetUnderlyingType(type) ?? type;
        // The depth in the text tells nesting levels apart: a root message's own string properties
        // get "S1", and strings one object further down get "S2".
        if (type == typeof(string)) return "S" + depth;
        if (type == typeof(bool)) return true;
        // The last declared value is taken, so an enum with several members gets a value other
        // than its first.
        if (type.IsEnum) return Enum.GetValues(type).GetValue(Enum.GetValues(type).Length - 1);
        if (type == typeof(DateTime)) return new DateTime(2024, 5, 1, 14, 0, 0);
        if (type == typeof(DateOnly)) return new DateOnly(2024, 5, 1);
        if (type == typeof(decimal)) return 12.5m;
        if (type == typeof(double) || type == typeof(float)) return Convert.ChangeType(2.5, type);
        // Other primitives, such as int or long, get 7 converted to their own type.
        if (type.IsPrimitive) return Convert.ChangeType(7, type);
        // The path starts empty at the root call and holds the types currently being built above
        // this value.
        path ??= ImmutableStack<Type>.Empty;
        // A type already on the path would recurse without end, so that property is left unset.
        // Object is skipped because no typed sample exists for it.
        if (path.Contains(type) || type == typeof(object)) return null;
        // Collections get exactly one item, built one level deeper. The path passes on unchanged
        // because the collection itself is not an object being filled.
        if (ElementType(type) is { } element)
        {
            var item = Sample(element, depth + 1, path);
            if (type.IsArray) { var array = Array.CreateInstance(element, 1); array.SetValue(item, 0); return array; }
            // Non-array collections are created through their parameterless constructor and filled
            // through IList, which List<T> implements.
            var list = (IList)Activator.CreateInstance(type);
            list.Add(item);
            return list;
        }
        // A type without a public parameterless constructor gets no sample, and the property keeps
        // its default.
        if (type.GetConstructor(Type.EmptyTypes) == null) return null;
        var value = Activator.CreateInstance(type);
        // Read-only properties, indexers and XmlIgnore members are skipped, since the serializer
        // would not write them back.
        foreach (var property in type.GetProperties().Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<XmlIgnoreAttribute>() == null))
        {
            // Pushing the type before descending is what lets the path check stop cycles, such as
            // a parent holding a child that holds the parent. A null sample leaves the
            // constructor's value in place.
            if (Sample(property.PropertyType, depth + 1, path.Push(type)) is { } member) property.SetValue(value, member);
        }
        return value;
    }

    private static string Write(XmlSerializer serializer, object message)
    {
        using var writer = new StringWriter();
        serializer.Serialize(writer, message);
        return writer.ToString();
    }

    [Theory]
    [MemberData(nameof(SystemNames))]
    public void Messages_of_each_system_serialize_to_xml_and_read_back_equal(string system)
    {
        // Materialized once so that the NotEmpty check and the loop see the same list. A system
        // without any root message fails here instead of passing with zero checks.
        var messages = Messages(system).ToList();
        Assert.NotEmpty(messages);
        foreach (var type in messages)
        {
            // One serializer per message type serves both writing and reading.
            var serializer = new XmlSerializer(type);
            var xml = Write(serializer, Sample(type, 0));

            var readBack = serializer.Deserialize(new StringReader(xml));

            Assert.Contains("S", xml);
            // The read-back object is serialized again and compared as text, which needs no Equals
            // on the DTOs. A member that is written but not read back, or read into another
            // member, shows up as a difference; the type name is the failure message.
            Assert.True(xml == Write(serializer, readBack), type.FullName);
        }
    }

    private static T Read<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

    [Fact]
    public void Messages_use_the_counterparts_names_and_forms()
    {
        // The OTA default namespace declaration, added to the messages whose types expect it; one
        // response below is read without it.
        const string Ota = "xmlns=\"http://www.opentravel.org/OTA/2003/05\"";

        // The test expects Amount to hold the attribute text "1500" unchanged, with DecimalPlaces
        // carried separately.
        var booking = Read<Cm.Booking.BookingsNewDTO.OTA_HotelResNotifRQ>($"<OTA_HotelResNotifRQ {Ota}><HotelReservations><HotelReservation><RoomStays><RoomStay><RatePlans><RatePlan><Commission><CommissionPayableAmount Amount=\"1500\" DecimalPlaces=\"2\" CurrencyCode=\"EUR\"/></Commission></RatePlan></RatePlans></RoomStay></RoomStays></HotelReservation></HotelReservations></OTA_HotelResNotifRQ>");
        Assert.Equal("1500", Assert.Single(booking.HotelReservations[0].RoomStays[0].RatePlans).Commission.CommissionPayableAmount.Amount);

        var day = new DateOnly(2024, 5, 1);
        // The period is built with a null among its constructor values, and the check below
        // expects no room_quantity anywhere in the written request.
        var hrs = new Cm.HrsDestinations.PricesDTO.Request("c", "u", "p") { Periods = { new("4v0j", "StandardPreis", day, day, 90m, null, "standard") } };
        Assert.DoesNotContain("room_quantity", Write(new XmlSerializer(hrs.GetType()), hrs));

        const string Deadline = "<CancelPenalties><CancelPenalty><Deadline OffsetTimeUnit=\"Day\" OffsetUnitMultiplier=\"3\"/></CancelPenalty></CancelPenalties>";
        // This response is read without a namespace declaration, and its RoomStays is a single
        // object that holds a RoomStay list.
        var kognitiv = Read<Cm.Kognitiv.BookingsDTO.OTA_ResRetrieveRS>($"<OTA_ResRetrieveRS><ReservationsList><HotelReservation><RoomStays><RoomStay>{Deadline}</RoomStay></RoomStays></HotelReservation></ReservationsList></OTA_ResRetrieveRS>");
        var kognitivDeadline = kognitiv.ReservationsList[0].RoomStays.RoomStay[0].CancelPenalties.CancelPenalty[0].Deadline;
        // Both Deadline attributes must land, as strings, in OffsetTimeUnit and
        // OffsetUnitMulitplier.
        Assert.Equal(("Day", "3"), (kognitivDeadline.OffsetTimeUnit, kognitivDeadline.OffsetUnitMulitplier));

        var kurzurlaub = Write(new XmlSerializer(typeof(Cm.Kurzurlaub.PricesDTO.OTA_HotelRateAmountNotifRQ)), new Cm.Kurzurlaub.PricesDTO.OTA_HotelRateAmountNotifRQ("duty", "H-17"));
        // The hotel code given to the constructor must appear as an attribute on
        // RateAmountMessages.
        Assert.Contains("<RateAmountMessages HotelCode=\"H-17\"", kurzurlaub);

        var lux = Read<Cm.Lux.BookingsDTO.OTA_ResRetrieveRS>($"<OTA_ResRetrieveRS {Ota}><ReservationsList><HotelReservation><RoomStays><RoomStay>{Deadline}</RoomStay></RoomStays></HotelReservation></ReservationsList></OTA_ResRetrieveRS>");
        // Here RoomStays is itself the list, so the same XML fragment maps onto a different object
        // shape for this system.
        var luxDeadline = lux.ReservationsList[0].RoomStays[0].CancelPenalties.CancelPenalty[0].Deadline;
        // For this type the same two attributes land in OffsetTimeUni and OffsetUnitMultiplier.
        Assert.Equal(("Day", "3"), (luxDeadline.OffsetTimeUni, luxDeadline.OffsetUnitMultiplier));

        var vioma = Read<Cm.Vioma.BookingsDTO.OTA_ResRetrieveRS>($"<OTA_ResRetrieveRS {Ota}><ReservationsList><HotelReservation><ResGlobalInfo><Guarantee><GuaranteesAccepted><GuaranteeAccepted><PaymentCard ExpireDate=\"1226\"><CardType>VI</CardType></PaymentCard></GuaranteeAccepted></GuaranteesAccepted></Guarantee></ResGlobalInfo></HotelReservation></ReservationsList></OTA_ResRetrieveRS>");
        // The ExpireDate attribute "1226" must read as a DateTime of 1 December 2026, so this type
        // turns the attribute text into a date instead of keeping a string.
        Assert.Equal(new DateTime(2026, 12, 1), vioma.ReservationsList[0].ResGlobalInfo.Guarantee.GuaranteesAccepted[0].PaymentCard.ExpireDate);

        var dirs21 = new Cm.Dirs21.UpdateDTO.DateRange(day, day, 2) { RateUpdatesArrangement = new() { new(4, "2") { Status = "open", Rate = new(80) } } };
        var dirs21Xml = Write(new XmlSerializer(dirs21.GetType()), dirs21);
        // Rate must be written before Status. That order comes from the type, not from the order
        // in which the initializer set Status and then Rate.
        Assert.True(dirs21Xml.IndexOf("<Rate>") < dirs21Xml.IndexOf("<Status>"), dirs21Xml);

        var expedia = Read<Cm.Expedia.BookingsModifiedDTO.Envelope>($"<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><OTA_HotelResModifyNotifRQ {Ota} EchoToken=\"e-1\"/></Body></Envelope>");
        // The OTA element inside the SOAP Body carries its own namespace. The null-conditional
        // turns a missing element into a failed comparison instead of an exception.
        Assert.Equal("e-1", expedia.Body.OTA_HotelResModifyNotifRQ?.EchoToken);
    }
}
