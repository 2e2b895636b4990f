/*
 * Checks user-entered data: email and web addresses, date and time fragments, postal codes, IBANs,
 * VAT ids and SWIFT codes. Most checks are local and return false on input they reject. The VAT
 * check dispatches by country to private checksum routines. The SWIFT check calls a remote
 * bank-code lookup over HTTP. Its async worker hands the result back through the static
 * ResponseCheckStatus, which CheckSwiftForValid reads after blocking on the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DORLELIO.Shared.Core.Models;

namespace DORLELIO.Shared.Core.Helpers;

public static class ValidationHelpers
{
    public static bool IsValidEmail(string email)
    {
        // Keeps group 1, the "@", and converts the domain in group 2 to ASCII with IdnMapping, so
        // an internationalized domain can match the pattern below. An invalid domain makes
        // GetAscii throw ArgumentException, which is caught below.
        string DomainMapper(Match match)
        {
            var idn = new IdnMapping();
            string domainName = idn.GetAscii(match.Groups[2].Value);

            return match.Groups[1].Value + domainName;
        }

        if (email == null)
        {
            return true;
        }

        if (email == string.Empty)
        {
            return false;
        }

        try
        {
            // Everything from the first "@" to the end is treated as the domain; the timeout
            // bounds the regex run.
            email = Regex.Replace(email, @"(@)(.+)$", DomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));
        }
        catch (RegexMatchTimeoutException)
        {
            return false;
        }
        catch (ArgumentException)
        {
            return false;
        }

        try
        {
            return Regex.IsMatch(email,
                @"^[^@\s]+@[^@\s]+\.[^@\s]+$",
                RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
        }
        catch (RegexMatchTimeoutException)
        {
            return false;
        }
    }

    public static bool IsValidUri(string uri)
    {
        if (!uri.StartsWith("http"))
        {
            uri = "https://" + uri;
        }

        if (uri.Split('.').Length <= 1)
        {
            return false;
        }
        return Uri.IsWellFormedUriString(uri, UriKind.Absolute);
    }

    public static bool IsMonthYearValid(string monthYear)
    {
        DateTime dateTime;
        // Uses the exact "MM.yyyy" form in the invariant culture: "02.2024" passes, "13.2024"
        // fails since there is no month 13.
        bool isValid = DateTime.TryParseExact(monthYear, "MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None,
            out dateTime);
        if (isValid)
        {
            return true;
        }

        return false;
    }
    
    public static bool IsDayMonthValid(string dayMonth)
    {
        DateTime dateTime;
        bool isValid = DateTime.TryParseExact(dayMonth, "dd.MM", CultureInfo.InvariantCulture, DateTimeStyles.None,
            out dateTime);
        if (isValid)
        {
            return true;
        }

        return false;
    }
    
    public static bool IsMinuteHourValid(string dayMonth)
    {
        DateTime dateTime;
        // Uses the 24-hour "HH:mm" form: "23:59" passes, while "24:00" and "11:30 PM" fail.
        bool isValid = DateTime.TryParseExact(dayMonth, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None,
            out dateTime);
        if (isValid)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only "GER" (5 digits) and "CHE" or "AUT" (4 digits) are known; any other code gives false.
    /// </summary>
    public static bool IsZIPValid(string countryCode, string zIP)
    {
        // Length counts characters, not numeric value, so leading zeros count: "01067" has five
        // characters and passes for "GER".
        if (IsNumber(zIP))
        {
            switch (countryCode)
            {
                case "GER":
                    if (zIP.Count() == 5)
                    {
                        return true;
                    }

                    break;
                case "CHE":
                    if (zIP.Count() == 4)
                    {
                        return true;
                    }

                    break;
                case "AUT":
                    if (zIP.Count() == 4)
                    {
                        return true;
                    }

                    break;
            }
        }

        return false;
    }

    public static bool IsNumber(string zIP)
    {
        // Uses int.TryParse with its default integer style, so a value above 2147483647 returns
        // false.
        if (int.TryParse(zIP, out _))
        {
            return true;
        }

        return false;
    }

    public static bool IsIBANValid(string iBAN)
    {
        // Upper-casing first lets lower-case IBANs pass the character check; null and empty both
        // give false.
        iBAN = iBAN?.ToUpper();
        if (String.IsNullOrEmpty(iBAN))
        {
            return false;
        }
        else
        {
            // Only A–Z, digits and spaces are allowed; spaces are removed before the checksum.
            if (Regex.IsMatch(iBAN, "^[A-Z0-9 ]+$"))
            {
                iBAN = iBAN.Replace(" ", string.Empty);

                // The mod-97 check moves the first four characters (country code and check digits)
                // to the end before converting.
                string Source = iBAN.Substring(4, iBAN.Length - 4) + iBAN.Substring(0, 4);
                // Letters map so that 'A' becomes 10 and 'Z' becomes 35: 'A' is 65, so
                // subtractValue is 55.
                int subtractValue = (int)'A' - 10;
                var sb = new StringBuilder();

                foreach (var c in Source)
                {
                    int converted;
                    if (Char.IsLetter(c))
                    {
                        converted = c - subtractValue;
                    }
                    else
                    {
                        converted = Int32.Parse(c.ToString());
                    }

                    sb.Append(converted);
                }

                var sb1 = sb.ToString();

                // The digit string is far too long for an int, so the remainder modulo 97 is built
                // one digit at a time. The running value stays below 97, so checkDigit * 10 + 9
                // never exceeds 969.
                int checkDigit = Int32.Parse(sb1.Substring(0, 1));

                for (int idx = 1; idx < sb1.Length; idx++)
                {
                    int next = Int32.Parse(sb1.Substring(idx, 1));

                    checkDigit *= 10;
                    checkDigit += next;
                    checkDigit %= 97;
                }

                // A valid IBAN leaves remainder 1 after the rearranged number is divided by 97.
                return (checkDigit == 1);
            }
        }

        return false;
    }
    /// <summary>
    /// Checks the vat id for validity.
    /// Currently implemented for AUT and GER
    /// </summary>
    /// <param name="isoNation">ISO alpha-3 code of the country with which the vat_id is being associated</param>
    /// <param name="input"></param>
    /// <returns></returns>
    public static bool IsValidVatId(string isoNation, string input)
    {
        //GER ISO MOD 10-11 https://dic.academic.ru/dic.nsf/ruwiki/1180891#—в—А-298
        if (isoNation.ToUpper() == "GER")
        {
            input = input.Substring(2); //delete "DE" at the beginning of the string
            // Every remaining character must be a digit, since each one is parsed; the final one
            // is the expected check digit.
            return IsISO7064_MOD10_11(input);
        }

        //AT
        if (isoNation.ToUpper() == "AUT")
        {
            // The whole input is passed on, and IsValidVat_AT strips its own prefix.
            return IsValidVat_AT(input);
        }
        //For other checks, implement validators

        Console.WriteLine("[DORLELIO.Shared.Core.Helpers: ValidationHelpers.cs] No validator for given country found");
        // Any other country code falls through to a console message and false.
        return false;
    }

    //https://en.wikipedia.org/wiki/Luhn_algorithm#Official_validation_specifications_with_examples
    private static bool IsValidVat_AT(string input)
    {
        //It is expected to have the "AT" - Prefix at the beginning of the string
        //Remove Prefix, count must be equal to eleven
        input = input.Substring(3); 
        // Sums the weighted digits, every one except the last, which is the check digit.
        int cl_sum = 0; 

        //perform luhn algorithm on the erstwhile 7 digits of the vat_id; exclude ultimate digit of the input as it is the control digit
        for (int i = 0; i < input.Length-1; i++)
        {
            int id_i = Int32.Parse(input[i].ToString());
            int n; //1 if even
            // Positions 0, 2, 4… count as they are and odd positions are doubled. CalcCrossSum
            // then folds a doubled value to its digit sum, so a 7 at position 1 gives 14 and adds
            // 5.
            if (i % 2 == 0)
                n = id_i;
            else
                n = id_i * 2;

            cl_sum += CalcCrossSum(n);
        }

        // The expected check digit is the last character of 96 minus the sum: a sum of 30 gives 66
        // and check digit 6, and a sum of 100 gives "-4" and check digit 4.
        int c_calc = 96 - cl_sum;
        var c_string = c_calc.ToString();
        int c = Int32.Parse(c_string[c_string.Length - 1].ToString());
        if (Int32.Parse(input[input.Length - 1].ToString()) == c)
            return true;
        return false;
    }

    //https://dic.academic.ru/dic.nsf/ruwiki/1180891#—В-298
    private static bool IsISO7064_MOD10_11(string input)
    {
        //iterate through provided string
        int p = 10;
        int q,c;
        // p starts at 10, and each digit except the last updates it: q = (digit + p) mod 10, with
        // 0 read as 10, then p = 2q mod 11. For "19", q = 1 and p = 2, so the expected digit is 11
        // - 2 = 9 and "19" passes.
        for (int i = 0; i < input.Length - 1; i++)
        {
            q =  (Int32.Parse(input[i].ToString()) + p) % 10 ;
            if (q == 0)
                q = 10;

            p = (q * 2) % 11;
        }
        //check control digit
        c = 11 - p;
        // p ranges from 1 to 10 here, so c is 1 to 10, and 10 cannot be a single digit, so it
        // becomes 0.
        if(c == 10)
            c = 0;
        if (Int32.Parse(input[input.Length - 1].ToString()) == c)
            return true;
        return false;
    }

    private static int CalcCrossSum(int number)
    {
        // Sums the decimal digits of a non-negative number: 14 gives 5 and 8 gives 8.
        var digits = number.ToString();
        number = 0;
        var intArray = new List<int>();
        foreach (var digit in digits)
        {
            intArray.Add(Convert.ToInt32(digit.ToString()));
        }

        foreach (var num in intArray)
        {
            number += num;
        }

        return number;
    }

    /// <summary>
    /// Shared result slot: SwiftResponseAsync writes it and CheckSwiftForValid reads it.
    /// </summary>
    public static bool ResponseCheckStatus { get; set; }

    /// <summary>
    /// Address of the bank code lookup; the code and ".json" are appended to it.
    /// </summary>
    public static string BankCodeLookupAddress { get; set; } = "https://fintechtoolbox.com/bankcodes/";

    private static async Task SwiftResponseAsync(string swiftCode)
    {
        var request = new BankSwiftDTO();
        var input = swiftCode;

        // Blank codes, or codes shorter than 8 or longer than 11 characters, fail without a
        // network call.
        if (string.IsNullOrEmpty(input) | string.IsNullOrWhiteSpace(input) || input.Length < 8 || input.Length > 11)
        {
            ResponseCheckStatus = false;
            return;
        }

        var responseBody = string.Empty;

        var httpClient = new HttpClient();
        httpClient.DefaultRequestHeaders.Add("fintechtoolbox-host", "fintechtoolbox.com/bankcodes");
        httpClient.DefaultRequestHeaders.Add("fintechtoolbox-key", "<FINTECHTOOLBOX_API_KEY>");
        using (var response = await httpClient.GetAsync($"{BankCodeLookupAddress}{input}.json"))
        {
            // A non-success status throws HttpRequestException, which reaches CheckSwiftForValid's
            // catch and yields false.
            response.EnsureSuccessStatusCode();
            responseBody = await response.Content.ReadAsStringAsync();
        }

        switch (responseBody)
        {
            // The service's unknown-code reply is matched as an exact string before any
            // deserialization.
            case "{\"msg\":\"Bankcode unknown\"}":
                ResponseCheckStatus = false;
                return;
            default:
                // Property names match case-insensitively. The code counts as valid only when the
                // reply has a bank_code object with a non-null Bic. A reply without bank_code
                // makes the access throw, and the caller's catch turns that into false.
                request = JsonSerializer.Deserialize<BankSwiftDTO>(responseBody, new JsonSerializerOptions
                {
                    PropertyNameCaseInsensitive = true
                });

                if (request.Bank_code.Bic != null)
                {
                    ResponseCheckStatus = true;
                    return;
                }
                else
                {
                    ResponseCheckStatus = false;
                    return;
                }
        }
    }
    
    private static void SwiftTestAsync (string swiftCode)
    {
        // Task.Run moves the async lookup to the thread pool, and GetAwaiter().GetResult() blocks
        // until it ends. It rethrows the lookup's exception unwrapped, not as an
        // AggregateException.
        Task.Run(() => SwiftResponseAsync(swiftCode)).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Waits for the lookup and returns its status; a failed lookup logs and counts the code as
    /// invalid.
    /// </summary>
    public static bool CheckSwiftForValid(string swiftCode)
    {
        try
        {
            SwiftTestAsync(swiftCode);
            // Read only after the blocking call returns, once the lookup has written it.
            return ResponseCheckStatus;
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            ResponseCheckStatus = false;
        }

        return ResponseCheckStatus;
    }
}
