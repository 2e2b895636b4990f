/*
 * Defines the JSON request body for a registration, whose wire names are set through
 * System.Text.Json's JsonPropertyName. A request holds one address, one main person and a list of
 * companions. The constructor creates Anschrift and Hauptperson but not Begleitpersonen, so that
 * list stays null until a caller assigns it. Dates and identifiers are plain strings, so their
 * format depends on the caller.
 */
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.RegistrationModule.Models.Systems.Bayerwaldmedia;

public class RegistrationDTO
{
    public class Request
    {
        public Request()
        {
            Anschrift = new Anschrift();
            this.Hauptperson = new Person();
        }

        /// <summary>
        /// Nullable, so with default serializer options an unset form number is written as null.
        /// Betrieb_nr is a plain int and is written as 0 when unset.
        /// </summary>
        [JsonPropertyName("meldeschein_nr")]
        public int? Meldeschein_nr { get; set; }

        [JsonPropertyName("betrieb_nr")]
        public int Betrieb_nr { get; set; }

        [JsonPropertyName("anschrift")]
        public Anschrift Anschrift { get; set; }

        [JsonPropertyName("hauptperson")]
        public Person Hauptperson { get; set; }

        /// <summary>
        /// Not created in the constructor, so it is null unless assigned. Code that adds companions
        /// must create the list first.
        /// </summary>
        [JsonPropertyName("begleitpersonen")]
        public List<Person> Begleitpersonen { get; set; }
    }

    public class Anschrift
    {
        [JsonPropertyName("ort")]
        public string Ort { get; set; }

        [JsonPropertyName("strasse")]
        public string Strasse { get; set; }

        [JsonPropertyName("nr")]
        public string Nr { get; set; }

        [JsonPropertyName("plz")]
        public string Plz { get; set; }

        [JsonPropertyName("land")]
        public string Land { get; set; }
    }

    /// <summary>
    /// The same shape serves the main person and each companion, so every person carries its own
    /// arrival and departure strings.
    /// </summary>
    public class Person
    {
        [JsonPropertyName("id")]
        public string Id { get; set; }

        [JsonPropertyName("geburtstag")]
        public string Geburtstag { get; set; }

        [JsonPropertyName("titel")]
        public string Titel { get; set; }

        [JsonPropertyName("anrede")]
        public string Anrede { get; set; }

        [JsonPropertyName("vorname")]
        public string Vorname { get; set; }

        [JsonPropertyName("name")]
        public string Name { get; set; }

        [JsonPropertyName("nationalitaet")]
        public string Nationalitaet { get; set; }

        [JsonPropertyName("ausweisnr_person")]
        public string Ausweisnr_person { get; set; }

        [JsonPropertyName("ankunft")]
        public string Ankunft { get; set; }

        [JsonPropertyName("abreise")]
        public string Abreise { get; set; }

        [JsonPropertyName("kategorie")]
        public string Kategorie { get; set; }

        [JsonPropertyName("reduzierung")]
        public string Reduzierung { get; set; }

        [JsonPropertyName("firma")]
        public string Firma { get; set; }

        [JsonPropertyName("ausweisnr_behindert")]
        public string Ausweisnr_behindert { get; set; }

        [JsonPropertyName("email")]
        public string Email { get; set; }

        [JsonPropertyName("kfz_kennzeichen")]
        public string Kfz_kennzeichen { get; set; }

    }
}
