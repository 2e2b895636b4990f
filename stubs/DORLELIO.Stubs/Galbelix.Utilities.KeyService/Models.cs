// Stand-in for the maker's key service library, namespace Galbelix.Utilities.KeyService.Shared.Models
// (not held here, no registry serves it): the request and response bodies that the Key module sends
// to the back office and the local carrier and the doors a read key opens. The shared library only
// passes these along as JSON and reads or writes none of their members, so they carry none.
namespace Galbelix.Utilities.KeyService.Shared.Models;

public class CreateKeyRequest
{
}

public class CreateKeyResponse
{
}

public class ReadKeyRequest
{
}

public class ReadKeyResponse
{
}

public class CopyKeyRequest
{
}

public class CopyKeyResponse
{
}

public class DeleteKeyRequest
{
}

public class DeleteKeyResponse
{
}

public class CancelTaskRequest
{
}

public class CancelTaskResponse
{
}

public class Door
{
}
