/*
 * Scatters billboard sprites over a grid of cells, picking a random texture and a random uniform
 * scale for each sprite. GenDecoration rebuilds a 60×60 grid at the position of the object named
 * "box", or at the origin if it is absent. It then replaces the "decoroot" object and, for each
 * cell that passes a random density roll, calls CreateSprite. Every sprite is parented under that
 * root, so clearing the root removes them all.
 */
using System.Collections.Generic;
using UnityEngine;

public class DecoAssister : MonoBehaviour
{
    private Transform decoRoot;
    private GridAssister gridAssister;

    public Vector2 scaleBetween = new Vector2(0.5f, 1.5f);
    public float density = 0.5f;
    public List<Texture> decoSprites = new List<Texture>();
    private string decoRootName = "decoroot";
    /// <summary>
    /// Cell extent passed to the grid, 2.3 on x and z and 0 on y; CreateSprite also uses it to
    /// offset sprites within their cell.
    /// </summary>
    private Vector3 size = new Vector3(1, 0, 1) * 2.3f;

    public void GenDecoration()
    {
        InitGridMap();
        ClearDecoration();

        //检查空
        for(int i = decoSprites.Count; i > 0; i--)
        {
            // Counting down from the end keeps the indices not yet visited valid after a RemoveAt.
            if(null == decoSprites[i - 1])
            {
                decoSprites.RemoveAt(i - 1);
            }
        }

        if (decoSprites.Count == 0)
        {
            return;
        }

        for (int i = 0; i < gridAssister.grids.Count; i++)
        {
            // A cell gets a sprite only when the roll is at most density, so 0.5 decorates about
            // half the cells, 0 almost none and 1 all of them.
            float curDensity = RandomFloat(0f, 1f);
            //密度判断
            if(curDensity > density)
            {
                continue;
            }
            
            GridCoord coord = gridAssister.grids[i];
            //纹理
            int texIndex = RandomInt(0, decoSprites.Count);
            Texture2D texture = (decoSprites[texIndex]) as Texture2D;
            //尺寸
            Vector3 scale = RandomVector3(scaleBetween.x, scaleBetween.y);
            //创建
            CreateSprite(texture, coord, scale);
        }
    }

    public void ClearDecoration()
    {
        var go = GameObject.Find(decoRootName);
        if(null != go)
        {
            DestroyImmediate(go);
        }
        // Recreated on every clear, so later sprites always attach to a fresh root.
        decoRoot = new GameObject(decoRootName).transform;
    }

    public void InitGridMap()
    {
        GameObject root = GameObject.Find("box");
        Vector3 pos = Vector3.zero;
        if(null != root)
        {
            pos = root.transform.position;
        }
        Vector3 scale = Vector3.one;
        int nxCount = 60;
        int nzCount = 60;
        gridAssister = new GridAssister();
        gridAssister.InitGridMap("gridAssiter", pos, Quaternion.identity, scale, nxCount, nzCount, size);
    }

    public GameObject CreateSprite(Texture2D texture, GridCoord coord, Vector3 scale)
    {
        GameObject product = new GameObject();
        product.name = texture.name + "_" + coord.Serialize();
        Vector3 pos = gridAssister.GridToWorld(coord);
        pos.y = 0f;
        // Shifts the sprite by size/2.2 (about 1.05) on +x and −z from the point GridToWorld
        // returns.
        pos.x += size.x / 2.2f;
        pos.z -= size.z / 2.2f;

        SpriteRenderer spriteRender = product.AddComponent<SpriteRenderer>();
        // A pivot of (0.5, 0) anchors the sprite at its bottom centre, so scaling leaves its base
        // on y = 0.
        spriteRender.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.0f));

        product.transform.parent = decoRoot;
        product.transform.position = pos;
        product.transform.localScale = scale;
        // Points the sprite against the main camera's view direction so it faces the camera when
        // created.
        product.transform.forward = Camera.main.transform.forward * -1;

        return product;
    }

    public float RandomFloat(float a, float b)
    {
        return Random.Range(a, b);
    }

    public Vector3 RandomVector3(float a, float b)
    {
        float product = RandomFloat(a, b);
        return Vector3.one * product;
    }

    public int RandomInt(int a, int b)
    {
        return Random.Range(a, b);
    }
}
