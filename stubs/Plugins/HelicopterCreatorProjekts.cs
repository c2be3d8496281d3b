// Stand-in for a third-party helicopter asset's namespace (HelicopterCreatorProjekts): the scripts
// only name it in a `using`, so it is an empty namespace.
namespace HelicopterCreatorProjekts
{
}
