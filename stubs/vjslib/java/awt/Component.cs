// Stand-in for the J# runtime (vjslib): java.awt.Component, only as the parent argument type the parts pass around.
namespace java.awt
{
    public abstract class Component { }
}
