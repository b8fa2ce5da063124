public static class StringTable { public static string Get(int id){return "";} public static string cfj(int id){return Get(id);} }
