namespace Instrument {
}
