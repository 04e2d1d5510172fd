namespace SelvaNo
{
    partial class ProjectInstaller
    {
    }
}
