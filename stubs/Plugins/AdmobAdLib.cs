// Stands in for the AdmobAdLib plugin namespace: src/ only has `using AdmobAdLib;`, so it is empty.
namespace AdmobAdLib {}
