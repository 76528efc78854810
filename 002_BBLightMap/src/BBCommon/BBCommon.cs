// The game's shared helpers' namespace (ShapeBtn imports it; nothing from it is used yet).
namespace BBCommon
{
}
