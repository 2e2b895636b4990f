using System;
using System.Text.Json.Serialization;

namespace DORLELIO.Shared.Core.DTOs.HeatControlModule.Devices;

/// <summary>
/// Full device state. It inherits DeviceEUI and the ignored credentials through DeviceKeyDTO.
/// </summary>
public class DevicePropertiesDTO : DeviceKeyDTO, IDisposable
{
    public string  _id { get; set; }

    public string Devaddr { get; set; }

    public int Seqno { get; set; }
    public int Seqdn { get; set; }
    public int Seqq { get; set; }
    public int SdrCnt { get; set; }
    /// <summary>
    /// Txrate below is typed object. With System.Text.Json it deserializes to a JsonElement, so
    /// readers must check its kind before using it as a number.
    /// </summary>
    public int Subscription { get; set; }

    /// <summary>
    /// B/A normal or -1 for disabled
    /// </summary>
    public object Txrate { get; set; }

    public int Rxrate { get; set; }

    /// <summary>
    /// A/B/C
    /// </summary>
    public string Devclass { get; set; }

    /// <summary>
    /// 1/2/3: 1st / 2nd / both RX windows?
    /// </summary>
    public int Rxw { get; set; }

    /// <summary>
    /// IN PERCENT: 100 = limited to 36s per hour, 200 = 72s per hour, 50 = 18s, 10 = 3.6s, minimum 0.036s per hour
    /// </summary>
    public int Dutycycle { get; set; }

    public bool Adr { get; set; }
    public int AdrMin { get; set; }
    public int AdrMax { get; set; }
    public int AdrFix { get; set; }
    public int AdrCntLimit { get; set; }

    /// <summary>
    /// If enabled do not check seqno
    /// </summary>
    public bool Seqrelax { get; set; }
    public bool Seqdnreset { get; set; }

    public int Nonce { get; set; }

    /// <summary>
    /// LastSeen is a long, while LastJoin and LastDevStatusSeen are DateTime, so the two kinds of
    /// timestamp need different handling.
    /// </summary>
    public DateTime LastJoin { get; set; }
    public long LastSeen { get; set; }
    public float Rssi { get; set; }
    public float Snr { get; set; }
    public int Freq { get; set; }
    public int Sf { get; set; }
    public int Bw { get; set; }
    public string Gw { get; set; }
    public string Appeui { get; set; }

    public DateTime LastDevStatusSeen { get; set; }
    public int Bat { get; set; }
    public int DevSnr { get; set; }
    public int DeviceProfileId { get; set; }
    public DeviceLorawanDTO Lorawan { get; set; }
    public bool CanSend { get; set; }
    public bool CanSendPayload { get; set; }
    public bool CanSendFOPTS { get; set; }
    public bool CanSendADR { get; set; }
    public bool CanRoaming { get; set; }
    public DeviceChannelPlanDTO ChannelPlan { get; set; }

    /// <summary>
    /// Releases nothing, so wrapping an instance in using only limits its scope.
    /// </summary>
    public void Dispose()
    {
    }

    public DevicePropertiesDTO() : base() { }
}
