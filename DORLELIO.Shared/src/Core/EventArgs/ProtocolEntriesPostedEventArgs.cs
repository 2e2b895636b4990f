using System;

namespace DORLELIO.Shared.Core.EventArgs;

/// <summary>
/// Класс с аргументами события, которое возвращает данные о том,
/// что были опубликованы записи протокола.
/// </summary>
/// <param name="PostedEntries">
/// Количество опубликованных записей протокола.
/// </param>
public record class ProtocolEntriesPostedEventArgs(int PostedEntries);
