// Stand-in for the StoreKit plug-in types (billing is not rebuilt): plain types only.
public class StoreKitProduct { }

public class StoreKitTransaction { }
