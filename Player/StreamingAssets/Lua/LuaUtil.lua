-- Helpers that the tutorial scripts share.
LuaUtil = {}

-- The parts of s between each sep (one punctuation character): "a|b||c" gives { "a", "b", "", "c" }.
function LuaUtil.Split(s, sep)
    local parts = {}
    for part in string.gmatch(s .. sep, "(.-)%" .. sep) do
        parts[#parts + 1] = part
    end
    return parts
end

-- The first value of a C# dictionary (handed over by a wrap) for which test(value) is true, or nil.
function LuaUtil.Find(dictionary, test)
    local entries = dictionary:GetEnumerator()
    while entries:MoveNext() do
        local value = entries.Current.Value
        if test(value) then
            return value
        end
    end
    return nil
end
