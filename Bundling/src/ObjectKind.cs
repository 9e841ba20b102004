internal enum ObjectKind
{
	Resources = 1,
	PageTree = 2
}
