internal class ImageStyleSet
{
}
