// Stands in for SoftKeyPWD, the class of the SoftKey USB dongle (a licence device; no registry serves it).
// LoginForm only declares a field of it and calls no member, so the stand-in has none: there is no dongle
// here, and nothing in it can report one.
public class SoftKeyPWD
{
}
