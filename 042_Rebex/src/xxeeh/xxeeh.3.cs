namespace xxeeh
{
}
