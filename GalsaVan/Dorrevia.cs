namespace GalsaVan
{
}
