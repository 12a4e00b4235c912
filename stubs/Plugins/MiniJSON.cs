// Stands in for the MiniJSON plugin namespace: src/ only has `using MiniJSON;`, so it is empty.
namespace MiniJSON {}
