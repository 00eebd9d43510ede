/*
 * An empty class with no members, so only its type can be referenced.
 */
namespace Melteria.Shared.Localization;

public class sharedResource
{

}
