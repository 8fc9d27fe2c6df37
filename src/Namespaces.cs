// Namespaces that the code imports and that hold nothing of this commit.
namespace colony { }
namespace battle { }
namespace network { }
namespace defs { }
namespace MyModel { }
