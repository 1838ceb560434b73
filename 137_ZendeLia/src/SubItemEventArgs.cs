/*
 * Handler signature for events that pass a SubItemEventArgs.
 */
namespace ZendeLia
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
}
