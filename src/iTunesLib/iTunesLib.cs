#pragma warning disable 1591

namespace iTunesLib
{
}

#pragma warning restore 1591
