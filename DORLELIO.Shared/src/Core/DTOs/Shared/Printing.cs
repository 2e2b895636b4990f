/*
 * Positional records for print requests and responses; record equality compares Content by array
 * reference, not by bytes.
 */
using System;

namespace DORLELIO.Shared.Core.DTOs.Shared;

public record ForwardingInformationDTO(string Host, Guid HotelId);

public record PrintDocumentRequestDTO(byte[] Content);

public record PrintTestDocumentRequestDTO();

public record PrintDocumentResponseDTO();

public record PrintTestDocumentResponseDTO();
